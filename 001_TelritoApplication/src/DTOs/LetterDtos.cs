using System;
using System.Collections.Generic;
using System.Text.Json;
using Telrito.Domain.Entities;

namespace Telrito.Application.DTOs
{
    /// <summary>
    /// Jeden argument z listy `arguments` — co wnosi i gdzie to jest (odniesienie i cytat
    /// z klauzuli). Dodatkowe wymagania do monitu mają `clauseRef: null` i nie mają
    /// odniesienia do umowy; `Verified` mówi, czy odniesienie wskazuje istniejącą klauzulę.
    /// </summary>
    public class LetterArgumentDto
    {
        public string Text { get; set; } = string.Empty;
        public string? ClauseRef { get; set; }
        public Guid? ClauseId { get; set; }
        public string? Quote { get; set; }
        /// <summary>
        /// True only when ClauseRef points at a clause that exists; extra demands with no ClauseRef
        /// stay false.
        /// </summary>
        public bool Verified { get; set; }
    }

    public class LetterClaimDto
    {
        public Guid Id { get; set; }
        public int Ordinal { get; set; }
        /// <summary>
        /// Holds a ClaimCategories value; CategoryLabel is the text shown.
        /// </summary>
        public string Category { get; set; } = string.Empty;
        public string CategoryLabel { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public string? Detail { get; set; }
        public string? Quote { get; set; }
        public int? PageFrom { get; set; }

        // Elementy ustrukturyzowane — wpisywane do tabel w Rejestr ROSZCZEŃ.
        public decimal? AmountValue { get; set; }
        public string? Currency { get; set; }
        /// <summary>
        /// Null means the letter did not say whether the amount is net or gross.
        /// </summary>
        public bool? IsNet { get; set; }
        public decimal? PercentValue { get; set; }
        public DateOnly? DateValue { get; set; }
        public int? DurationDays { get; set; }

        // Odwołanie pisma do punktu umowy.
        public string? CitedRef { get; set; }
        /// <summary>Ocena odwołania (<see cref="CitedRefAssessments"/>).</summary>
        public string? CitedRefAssessment { get; set; }
        public string? CitedRefAssessmentLabel { get; set; }
        public Guid? CitedClauseId { get; set; }
        /// <summary>
        /// Opisy wad roszczenia wskazanych przy ocenie.
        /// </summary>
        public List<string> Defects { get; set; } = new();
        public string? VerdictRationale { get; set; }
        public string ContractVerdict { get; set; } = string.Empty;
        public string ContractVerdictLabel { get; set; } = string.Empty;
        public List<LetterMatchedClauseDto> MatchedClauses { get; set; } = new();

        // Przegląd roszczeń odhaczył roszczenie jako zweryfikowane.
        public bool Verified { get; set; }
    }

    /// <summary>Klauzula wskazana do żądania (`Claim.MatchedClauses`).</summary>
    public class LetterMatchedClauseDto
    {
        public string Ref { get; set; } = string.Empty;
        public string Role { get; set; } = string.Empty;
        public Guid? ClauseId { get; set; }
        public Guid? PointId { get; set; }
        public string? Quote { get; set; }
        public string? Heading { get; set; }
        public string? Performer { get; set; }

        /// <summary>
        /// Czy odniesienie da się ocenić z tekstu sprawy. `false` dla goła „REG-II” bez punktu
        /// i paragrafu — cytat z takiego przytoczenia nie mówi, jak stoi sprawa w rejestrze.
        /// Nieocenialne odniesienie nie niesie Defektu, Ustrzeżenia
        /// ani obniżki ufności — bez rzetelnego skanu nie da się stwierdzić, że go nie ma.
        /// </summary>
        public bool Citable { get; set; } = true;
    }

    /// <summary>Klauzula z bazy, podana modułowi jako materiał (`UmowaClauses`).</summary>
    public class LetterClauseDto
    {
        public Guid Id { get; set; }
        public string Ref { get; set; } = string.Empty;
        public string? Heading { get; set; }
        public string Text { get; set; } = string.Empty;
    }

    /// <summary>
    /// Jeden list w wątku — szkielet, od którego robi się odpowiedź.
    /// Lista jest płaska; to wyprowadzone relacje buduje kartę „wątek korespondencji”.
    /// </summary>
    public partial class LetterThreadItemDto
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Incoming / Outgoing, matching CreateLetterRequest.Direction.
        /// </summary>
        public string Direction { get; set; } = string.Empty;   // Incoming / Outgoing
        public string RegistryLabel { get; set; } = string.Empty;
        public DateOnly? LetterDate { get; set; }
        public string Subject { get; set; } = string.Empty;
        public string? TheirRef { get; set; }
        public string? OurRef { get; set; }
        public string ResponseStatus { get; set; } = string.Empty;   // ResponseStatus.*
        /// <summary>
        /// Marks the letter on screen in the thread; the list itself stays flat.
        /// </summary>
        public bool Current { get; set; }
    }

    /// <summary>Sprawa na ekranie sprawy — pole robocze, bez dat odpowiedzi i bez ciągu odpowiedzi.</summary>
    public partial class LetterIssueRefDto
    {
        public Guid IssueId { get; set; }
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// How many times the issue is mentioned in this letter.
        /// </summary>
        public int MentionCount { get; set; }
    }

    public class LetterReplyDto
    {
        public Guid Id { get; set; }
        public Guid LetterId { get; set; }
        public string Status { get; set; } = string.Empty;   // Draft / Ready / Error
        public ReplyPlanDto Plan { get; set; } = new();
        public string? DraftText { get; set; }
        public string DraftStatus { get; set; } = string.Empty;   // Drafting / Ready / Error
        public string? Stage { get; set; }
        public string? Error { get; set; }
        public List<DraftVersionDto> Versions { get; set; } = new();

        /// <summary>Plan czekający na ponowne uzgodnienie. Dopisek po oddaniu.</summary>
        public bool AdviceNewerThanPlan { get; set; }

        // Co w szkicu wymaga uwagi zanim pójdzie do klienta.
        // Informacja o tekście, nie o datach — zniesienie potwierdzenia jej nie rusza.
        public List<DraftWarningDto> Warnings { get; set; } = new();

        // Dokument do pobrania; puste, dopóki złożenie nie zostało zbudowane.
        public Guid? FinalFileId { get; set; }
        public string? FinalFileName { get; set; }

        // Pismo wysłane. Po złożeniu zastępuje FinalFile* i Accepted* na ekranie —
        // stary plik zostaje w rejestrze.
        public Guid? ResultLetterId { get; set; }
        public string? ResultLetterLabel { get; set; }

        /// <summary>
        /// Null until the reply is accepted; UpdatedAt below is always set.
        /// </summary>
        public DateTime? AcceptedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }

    /// <summary>Co w szkicu wymaga uwagi przed wysłaniem.</summary>
    public class DraftWarningDto
    {
    }

    /// <summary>Zmiany szkicu, zaproponowane lub zastosowane.</summary>
    public class DraftEditResultDto
    {
    }

    /// <summary>Jeden punkt kalendarza daty: dzień zdarzenia i jego waga.</summary>
    public class ReplyCalendarEntryDto
    {
        public Guid EntryId { get; set; }
        public int Number { get; set; }
        /// <summary>
        /// DateOnly without time, so the calendar entry names a day, not an instant.
        /// </summary>
        public DateOnly Date { get; set; }
        public string Rank { get; set; } = string.Empty;      // Active / Optional / Historical / Unknown
        public string RankLabel { get; set; } = string.Empty; // po polsku
        public string Label { get; set; } = string.Empty;     // krótko
        public string Who { get; set; } = string.Empty;       // kogo dotyczy
        public string Summary { get; set; } = string.Empty;   // co dzieje się w tym dniu
        /// <summary>
        /// When true, the entry shows as the anchor instead of a number.
        /// </summary>
        public bool IsAnchor { get; set; }
        public bool Selected { get; set; }                    // czy do obrony ciągu czasu
    }

    public class ReplyPlanDto
    {
        /// <summary>
        /// Ton odpowiedzi (<see cref="ReplyTones"/>).
        /// </summary>
        public string Tone { get; set; } = string.Empty;   // ReplyTone
        /// <summary>
        /// One stance per claim, linked by ClaimId; Ordinal carries the claim's order in the
        /// letter.
        /// </summary>
        public List<ReplyStanceDto> Stances { get; set; } = new();
        /// <summary>Własne żądania poza listem (`ownDemands`) — bez kwantyfikacji z artykułu.</summary>
        public List<string> OwnDemands { get; set; } = new();
        /// <summary>„Zastrzeżemy: …” — do zamknięcia, nie do pokazania (`reservations`).</summary>
        public List<string> Reservations { get; set; } = new();
        /// <summary>
        /// Załączniki odpowiedzi: dowody dołączone pod stanowisko.
        /// </summary>
        public List<ReplyAttachmentDto> Attachments { get; set; } = new();

        /// <summary>Kalendarz: identyfikatory wykrytych dat czasu do obrony tej odpowiedzi.</summary>
        public List<Guid> Calendar { get; set; } = new();

        /// <summary>Notatki operatora. Nie wpływa na wygenerowany tekst.</summary>
        public string? Notes { get; set; }
    }

    public class ReplyStanceDto
    {
        public Guid ClaimId { get; set; }
        public int Ordinal { get; set; }
        public string ClaimLabel { get; set; } = string.Empty;   // label sprawy (roszczenie skonsolidowane)
        public string Stance { get; set; } = string.Empty;   // Support / Counter / Concession
        public string? Note { get; set; }
        public List<LetterArgumentDto> Arguments { get; set; } = new();
        /// <summary>
        /// Evidence tied to one stance; files serving the reply as a whole go in
        /// ReplyPlanDto.Attachments.
        /// </summary>
        public List<ReplyAttachmentDto> Evidence { get; set; } = new();
    }

    public class ReplyAttachmentDto
    {
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Null when the attachment is named but has no stored file.
        /// </summary>
        public Guid? FileId { get; set; }
        /// <summary>
        /// Do czego plik służy, gdy służy czemuś innemu niż roszczeniu.
        /// Puste — załącznik do roszczenia.
        /// </summary>
        public string? Purpose { get; set; }
    }

    /// <summary>Wersja szkicu redagowana przez moduł.</summary>
    public class DraftVersionDto
    {
        /// <summary>
        /// Full text of this version, not a diff, so each entry stands alone.
        /// </summary>
        public string Text { get; set; } = string.Empty;
        public DateTime At { get; set; }
        public string? Reason { get; set; }
    }

    /// <summary>
    /// Wpis rozmowy o sprawie. <c>PlanChanged</c> tylko dla wpisu,
    /// któremu asystent oddał zmianę planu — wtedy w <c>Content</c> jest streszczenie po polsku.
    /// <c>DraftEdits</c> — edycje szkicu do przyjęcia, nie podążyły za szkicem; w tym samym
    /// bloku co zmiany planu, <c>NULL</c> po zatwierdzeniu.
    /// W rozmowie z modułem propozycje i zastosowane zmiany stoją w
    /// polu <see cref="Proposals"/> — pole
    /// <c>DraftEdits</c> tego nie obsługuje.
    /// </summary>
    public class LetterChatMessageDto
    {
        public Guid Id { get; set; }
        public string Role { get; set; } = string.Empty;   // User / Assistant
        public string Content { get; set; } = string.Empty;
        public bool PlanChanged { get; set; }
        /// <summary>Propozycje i zastosowane zmiany planu — pole z planu.</summary>
        public List<PlanChangeDto> Proposals { get; set; } = new();
        /// <summary>
        /// Starts as an empty list, never null, so an empty list means the message carries no
        /// edits.
        /// </summary>
        public List<DraftEditDto> DraftEdits { get; set; } = new();
        public DateTime CreatedAt { get; set; }
        /// <summary>
        /// Null means the proposals in this message have not been applied yet.
        /// </summary>
        public DateTime? ProposalsAppliedAt { get; set; }
    }

    /// <summary>The change inside the plan, as the module sends it (AddStance, SetStanceText, AddOwnArgument).</summary>
    public class PlanChangeDto
    {
        public string? Operation { get; set; }
        public Guid? ClaimId { get; set; }
        public int? Index { get; set; }
        public string? Value { get; set; }
        public string? ClauseRef { get; set; }
        public string? Quote { get; set; }
        public string? Rationale { get; set; }
        public string? Target { get; set; }  // Tone / Conclusion / Stance
        public int? Ordinal { get; set; }
        public string? ClaimLabel { get; set; }
        public string? Current { get; set; }
        /// <summary>
        /// Null means the change is still a proposal; a time means it was applied.
        /// </summary>
        public DateTime? AppliedAt { get; set; }
    }

    /// <summary>Odpowiedź rozmowy z modułem — historia, od razu zaktualizowany plan, nowa pauza.</summary>
    public class LetterChatReplyDto
    {
        public bool PlanChanged { get; set; }
        public ReplyPlanDto? Plan { get; set; }
        public List<LetterChatMessageDto> Messages { get; set; } = new();
        /// <summary>
        /// Klauzule umowy dopasowane do tego, o co dopytuje operator.
        /// </summary>
        public List<LetterMatchedClauseDto> Clauses { get; set; } = new();
    }

    /// <summary>Rezultat zatwierdzenia zmian planu.</summary>
    public class PlanChangeResultDto
    {
        public ReplyPlanDto Plan { get; set; } = new();
        /// <summary>
        /// Zero is a valid result meaning nothing was applied, not a failure; Message carries the
        /// explanation.
        /// </summary>
        public int Applied { get; set; }   // 0, gdy nic nie ma do zastosowania
        public string Message { get; set; } = string.Empty;
    }

    // =================================================================
    // Requests
    // =================================================================

    public class CreateLetterRequest
    {
        public string Direction { get; set; } = string.Empty;   // Incoming / Outgoing
        public string? Subject { get; set; }
        public DateOnly? LetterDate { get; set; }

        /// <summary>Data wpływu od klienta albo wysyłki bez klienta — osobno od daty pisma.</summary>
        public DateOnly? ReceivedOrSentOn { get; set; }
        public string? TheirRef { get; set; }
        public string? OtherParty { get; set; }
        public string? OtherPartyRole { get; set; }
        /// <summary>
        /// Null when the letter answers nothing earlier in the thread.
        /// </summary>
        public Guid? InReplyToLetterId { get; set; }
        public Guid? SourceFileId { get; set; }

        /// <summary>Dokąd plik z inboxa trafia, gdy rejestruje go człowiek z Kartoteki.</summary>
        public Guid? FolderId { get; set; }

        /// <summary>
        /// Czy analizować od razu po rejestracji; inaczej analiza rusza na decyzję autora.
        /// </summary>
        public bool Analyze { get; set; } = true;
    }

    public class UpdateLetterRequest
    {
        public string? Subject { get; set; }
        public DateOnly? LetterDate { get; set; }
        public DateOnly? ReceivedOrSentOn { get; set; }
        public string? TheirRef { get; set; }
        public string? OurRef { get; set; }
        public string? OtherParty { get; set; }
        public string? OtherPartyRole { get; set; }

        /// <summary>Nieopisane (null) bierze to, co list ma już w polu Kind.</summary>
        public string? Kind { get; set; }
        public Guid? InReplyToLetterId { get; set; }
    }

    public class SetLetterResponseRequest
    {
        /// <summary>
        /// Nullable so a request can change the deadline or status without touching this flag.
        /// </summary>
        public bool? ResponseRequired { get; set; }
        public DateOnly? ResponseDeadline { get; set; }

        /// <summary>Jednym z <c>ResponseStatus.*</c> — odpowiedź wysłano poza modułem.</summary>
        public string? ResponseStatus { get; set; }

        /// <summary>Powód zmiany.</summary>
        public string? Reason { get; set; }
    }

    public class UpdateReplyPlanRequest
    {
        public ReplyPlanDto Plan { get; set; } = new();
    }

    /// <summary>Zmiany planu odpowiedzi wybrane do zastosowania.</summary>
    public class ApplyPlanChangesRequest
    {
    }

    public class LetterChatRequest
    {
        public string Message { get; set; } = string.Empty;

        /// <summary>Co operator zaznaczył w szkicu przy Spytaj — gotowy cytat z dokumentu, sklejony po stronie UI.</summary>
        public string? Context { get; set; }
    }

    /// <summary>
    /// Propozycja zmiany szkicu: tekst <c>Find</c> zaraz będzie zastąpiony przez
    /// <c>Replace</c>. <c>Why</c> — dlaczego moduł to ruszył.
    /// </summary>
    public class DraftEditDto
    {
        /// <summary>
        /// Find is the exact text that Replace is meant to take the place of in the draft.
        /// </summary>
        public string? Find { get; set; }
        public string? Replace { get; set; }
        public string? Why { get; set; }

        /// <summary>
        /// Gdy zatwierdzony plan przebudował szkic od zera spod stóp edycji, ta żyje dalej
        /// jako propozycja do ponownego zatwierdzenia na świeżym tekście.
        /// <c>NULL</c> — propozycja; czas — zatwierdzona i stosowana.
        /// </summary>
        public DateTime? AppliedAt { get; set; }
    }

    public class DraftEditRequest
    {
        public string Instruction { get; set; } = string.Empty;
        /// <summary>Zaznaczony fragment — przy pustym redagowany jest szkic w całości.</summary>
        public string? Selection { get; set; }
    }

    /// <summary>Zmiany szkicu wybrane do zastosowania.</summary>
    public class ApplyDraftEditsRequest
    {
    }

    public class UpdateDraftRequest
    {
        public string DraftText { get; set; } = string.Empty;
    }

    public class RedraftRequest
    {
        /// <summary>Dodatkowa uwaga człowieka, doklejona na koniec instrukcji redakcji.</summary>
        public string? Instruction { get; set; }
    }

    /// <summary>
    /// Przyjęcie odpowiedzi z polami nagłówka pisma: podpis, sygnatura, data, temat.
    /// </summary>
    public class AcceptReplyRequest
    {
        public string? SignerName { get; set; }
        public string? SignerRole { get; set; }

        /// <summary>Nasza sygnatura pisma.</summary>
        public string? OurRef { get; set; }

        /// <summary>Data pisma.</summary>
        public DateOnly? LetterDate { get; set; }

        /// <summary>Temat pisma.</summary>
        public string? Subject { get; set; }

        /// <summary>Miejscowość pod podpisem — tylko jako przycisk do odpowiedzi, bo papier jej nie ma.</summary>
        public string? Place { get; set; }

        public string? Recipient { get; set; }
        public string? Attention { get; set; }
    }

    /// <summary>
    /// Oczyszczony papier firmowy na profilu pomocy prawnej. Plik trafia do
    /// `C:\Kompendium\Kancelarie\&lt;imiefirma&gt;\` pod nazwą `PapierNaglowkowy.docx` — ta sama,
    /// którą stoi każdy kolejny TXT. Wstawiony tam plik zastępuje poprzedni.
    /// </summary>
    public class LetterheadDto
    {
        public string FileName { get; set; } = string.Empty;
        public List<string> Tokens { get; set; } = new();
        /// <summary>
        /// Tokens the letterhead still lacks, as a subset of what the letter expects.
        /// </summary>
        public List<string> MissingTokens { get; set; } = new();
        /// <summary>
        /// Size in bytes, held as long.
        /// </summary>
        public long Size { get; set; }
        public DateTime UploadedAt { get; set; }
    }

    /// <summary>Waga listu — od informacyjnego do roszczeniowego.</summary>
    public static class LetterStakes
    {
        public const string Informacyjne = "Informacyjne";
        public const string Organizacyjne = "Organizacyjne";
        public const string Sporne = "Sporne";
        public const string Roszczeniowe = "Roszczeniowe";

        /// <summary>
        /// Only these four exact, case-sensitive strings pass; null, empty or a differently cased
        /// value fails, so callers should check before storing.
        /// </summary>
        public static bool IsValid(string v) => v is Informacyjne or Organizacyjne or Sporne or Roszczeniowe;

        /// <summary>Listy sporne i roszczeniowe wymagają ochrony.</summary>
        public static bool NeedsProtection(string v) => v is Sporne or Roszczeniowe;
    }

    /// <summary>Kierunek relacji z drugą stroną.</summary>
    public static class PartyDirection
    {
        public const string WGore = "WGore";
        public const string WDol = "WDol";
        public const string Nieznany = "Nieznany";

        /// <summary>
        /// Exact, case-sensitive match against the three constants; anything else, including null,
        /// is rejected.
        /// </summary>
        public static bool IsValid(string v) => v is WGore or WDol or Nieznany;
    }

    /// <summary>Po czyjej stronie leży odpowiedzialność.</summary>
    public static class Responsibility
    {
        public const string My = "My";
        public const string DrugaStrona = "DrugaStrona";
        public const string OsobaTrzecia = "OsobaTrzecia";
        public const string Nieustalona = "Nieustalona";

        /// <summary>
        /// Exact, case-sensitive match against the four constants; null or empty returns false.
        /// </summary>
        public static bool IsValid(string v) => v is My or DrugaStrona or OsobaTrzecia or Nieustalona;
    }

    /// <summary>
    /// Charakter odpowiedzi z catalogu pozycji umownych.
    /// Pole nosi „ważność i odniesienie do kontraktu" — w stawce decyduje waga
    /// zdarzenia, a NIECHCĘĆ zaszyta co do zera w kodzie nie dochodziła do rozmowy,
    /// bo ta zaczynała od pustego planu.
    /// </summary>
    public class LetterReservationDto
    {
        public string Text { get; set; } = string.Empty;
        public string? Why { get; set; }
    }

    // =================================================================
    // skrzynka pocztowa kancelarii
    // =================================================================

    /// <summary>Skrzynka pocztowa kancelarii i wysyłający do niej.</summary>
    public class ContractMailboxDto
    {
        public Guid ContractId { get; set; }
        public string ContractName { get; set; } = string.Empty;

        /// <summary>Adres skrzynki; puste, gdy alias nie jest jeszcze zarezerwowany.</summary>
        public string? Address { get; set; }
        public string? AliasToken { get; set; }

        /// <summary>Część przed znakiem <c>@</c> — do uzgodnienia z klientem. Domena jest stała.</summary>
        public string? LocalPart { get; set; }
        public string? Domain { get; set; }

        /// <summary>Sugerowana część z nazwy sprawy; <c>null</c>, gdy nazwa daje się tylko przetłumaczyć.</summary>
        public string? Suggestion { get; set; }

        /// <summary>Czy operator może zmienić część przed <c>@</c> — <c>false</c> przy poczcie z zewnątrz i po jej pierwszym przyjęciu.</summary>
        public bool CanChangeAddress { get; set; }

        /// <summary>Adres już przyjął pocztę, więc nie da się go zmienić.</summary>
        public bool AddressLocked { get; set; }

        /// <summary>Adres sprawy, na który non-delivery wraca na spec./msg. tej sprawy; <c>null</c>, gdy sprawa nie ma własnej skrzynki.</summary>
        public string? FallbackAddress { get; set; }

        /// <summary>Dawne adresy zarezerwowane dla tej umowy — zachowane na wypadek, gdy ktoś korespondował pod nimi.</summary>
        public List<string> PreviousAddresses { get; set; } = new();

        public List<MailSenderDto> Senders { get; set; } = new();

        /// <summary>Asystent prowadzenia korespondencji: styl sprawy, skrzynka i decyzje sterujące.</summary>
        public AssistantSettingsDto Assistant { get; set; } = new();

        public bool AssistantEnabled { get; set; }

        /// <summary>Robot pracuje w tle (<c>MailPipelineJob</c>) — bez niego wiadomość dociera i stoi.</summary>
        public bool MailboxConfigured { get; set; }

        /// <summary>Limit sprawy (0, gdy brak ustawienia).</summary>
        public int DailyMessageLimit { get; set; }
        /// <summary>
        /// Expressed in megabytes.
        /// </summary>
        public int MaxMessageSizeMb { get; set; }

        public bool CanEditAssistant { get; set; }
    }

    public class AssistantSettingsDto
    {
        /// <summary>
        /// Defaults to true, so settings built without this value keep protection on.
        /// </summary>
        public bool ProtectionEnabled { get; set; } = true;

        /// <summary>Wpisany na poziomie sprawy albo skrzynki — inaczej ustawienie sterujące.</summary>
        public int? DefaultFormality { get; set; }
        public int? DefaultFirmness { get; set; }

        /// <summary>Formuła oddania sprawy radcy, wsadowa do pomocy prawnej.</summary>
        public string? DefaultForm { get; set; }
        public string? StyleSample { get; set; }

        /// <summary>Co obowiązuje teraz — sprawa albo skrzynka, inaczej wartość sterująca.</summary>
        public int EffectiveFormality { get; set; }
        public int EffectiveFirmness { get; set; }

        /// <summary>Skąd wzięła się wartość obowiązująca: <c>sprawy</c>/<c>skrzynki</c>/<c>domyślne</c>.</summary>
        public string Source { get; set; } = "domyślne";

        public DateTime? UpdatedAt { get; set; }
        public string? UpdatedBy { get; set; }
    }

    public class AssistantSettingsRequest
    {
        /// <summary>Null zostawia bez zmian; przy pustym polu ustawienie rezygnuje z tej wartości.</summary>
        public int? DefaultFormality { get; set; }
        public int? DefaultFirmness { get; set; }
        public string? DefaultForm { get; set; }
        public string? StyleSample { get; set; }
        public bool? ProtectionEnabled { get; set; }

        /// <summary>Poluzowanie „tylko na poziomie sprawy”.</summary>
        public bool Clear { get; set; }
    }

    public class AddMailSenderRequest
    {
        public string Email { get; set; } = string.Empty;

        /// <summary>Nazwa w wyszukiwarce poczty; gdy jest, zamiast niej w zapowiedzi pisma idzie formuła grzeczności z tego pola.</summary>
        public string? Label { get; set; }

        /// <summary>Osoba z listy Użytkownicy przypisana w tym miejscu.</summary>
        public Guid UserId { get; set; }
    }

    public class SetMailboxAddressRequest
    {
        /// <summary>Część przed znakiem <c>@</c>; sama decyduje, jak brzmi normalizowany alias.</summary>
        public string LocalPart { get; set; } = string.Empty;
    }

    public class ConfirmMailSenderRequest
    {
        /// <summary>
        /// The confirmation code the sender must return to be added to the allowed list.
        /// </summary>
        public string Code { get; set; } = string.Empty;
    }

    /// <summary>Nadawca dopuszczony do skrzynki kontraktu.</summary>
    public class MailSenderDto
    {
    }

    // =================================================================
    // korespondencja e-mail
    // =================================================================

    /// <summary>
    /// Pozycja listy korespondencji (<c>Mail.GetMessages</c>). BodyText i nagłówki
    /// trzymają sumy sprawdzające i są zwracane wyłącznie na pojedynczej wiadomości.
    /// </summary>
    public class MailMessageListItemDto
    {
        public Guid Id { get; set; }
        public Guid? ThreadId { get; set; }
        /// <summary>
        /// In / Out here, not the Incoming / Outgoing used on letters.
        /// </summary>
        public string Direction { get; set; } = string.Empty;   // In / Out
        public string FromEmail { get; set; } = string.Empty;
        public string? FromName { get; set; }
        public string Subject { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;      // Received / Accepted / Rejected / Sending / Sent / Failed

        /// <summary>
        /// Słowa w nawiasach kwadratowych z tematu, gdy wskazują sprawę albo teczkę.
        /// </summary>
        public List<string> Topics { get; set; } = new();

        /// <summary>Telegraficzny powód odrzucenia wysyłającemu (<c>RejectionExplainer</c>); <c>null</c> przy wiadomości przyjętej.</summary>
        public string? RejectReason { get; set; }

        /// <summary>Ile plików dotarło z wiadomością, bez względu na to, co z nich potem zostało.</summary>
        public int AttachmentCount { get; set; }

        /// <summary>Wiadomość niesie w sobie całą swoją historię w załączniku EML.</summary>
        public bool HasForwarded { get; set; }

        /// <summary>Czy warstwy wiadomości (treść własna i cytowana) zostały już rozdzielone.</summary>
        public bool LayersResolved { get; set; }

        public DateTime ReceivedAt { get; set; }
        public DateTime? SentAt { get; set; }

        /// <summary>Spoza kancelarii (widoczność <c>External</c>); wewnętrzne w rozmowie z kontraktem.</summary>
        public bool IsExternal { get; set; }

        public bool Archived { get; set; }

        /// <summary>Pismo w rejestrze powiązane z tą wiadomością.</summary>
        public Guid? LetterId { get; set; }

        /// <summary>Do rozstrzygnięcia ręcznego — asystent nie przypisał wiadomości do sprawy.</summary>
        public bool AwaitingDecision { get; set; }
    }

    /// <summary>
    /// Filtr listy korespondencji (<c>Mail.GetMessages.filter</c>):
    /// - wszystkie — cała poczta;
    /// - archiwum — wiadomości zarchiwizowane;
    /// - pisma — wiadomości uznane za pismo;
    /// - teczki — wiadomości przypisane do teczki;
    /// - decyzja — wiadomości bez sprawy i bez tematu, do rozstrzygnięcia ręcznego;
    /// - nigdzie — wiadomości nigdzie nieprzypisane;
    /// - asystent — wiadomości obsłużone przez asystenta.
    /// </summary>
    public static class MailListFilters
    {
        public const string All = "wszystkie";
        public const string Archived = "archiwum";
        public const string Letters = "pisma";
        public const string Topics = "teczki";
        public const string Awaiting = "decyzja";
        public const string Undecided = "nigdzie";
        public const string Assistant = "asystent";

        /// <summary>Korespondencja prowadzona przez asystenta.</summary>
        public const string Correspondence = "korespondencja";

        /// <summary>
        /// Accepts the eight filter constants, all lower case and matched exactly; a filter sent in
        /// another case or with spaces is not recognised.
        /// </summary>
        public static bool IsValid(string v) => v is All or Archived or Assistant
            or Letters or Topics or Awaiting or Undecided or Correspondence;
    }

    /// <summary>
    /// Zgłoszenie nowej teczki z panelu. Operator pyta przez tę samą
    /// drogę, co roszczenie (<c>Mail.CreateKartotekaEntry</c>, <c>Kind=teczka</c>) i rozmowę
    /// przez <c>Mail.StartTopic</c>. <c>Definition</c> — co ma zawierać; bez niego teczka powstaje jako
    /// szkielet z nazwą, a operator dopisuje ją sam.
    /// </summary>
    public class MailNewFolderRequest
    {
        public string? Definition { get; set; }
        /// <summary>
        /// Required; Definition may be null, and the folder is then created as a bare shell with
        /// this name.
        /// </summary>
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>
    /// Pojedyncza wiadomość z treścią i nagłówkami (widok rozwinięty).
    /// </summary>
    public class MailMessageDto : MailMessageListItemDto
    {
        public Guid? ContractId { get; set; }
        public List<string> To { get; set; } = new();
        public List<string> Cc { get; set; } = new();
        public string? BodyText { get; set; }

        /// <summary>
        /// Wynik uwierzytelnienia nadawcy (SPF/DKIM/DMARC).
        /// </summary>
        public string AuthResult { get; set; } = string.Empty;
        public string? QuotedText { get; set; }
        public string? AuthHeader { get; set; }
        public bool HasRaw { get; set; }
        public string? Error { get; set; }
        /// <summary>
        /// True means the message got past the allow-list and should be judged by hand, not
        /// processed.
        /// </summary>
        public bool ExternalParty { get; set; }

        /// <summary>
        /// Otwarte propozycje do tej wiadomości.
        /// </summary>
        public List<MailOpenProposalDto> OpenProposals { get; set; } = new();

        public List<TopicNodeDto> CollectingTopics { get; set; } = new();

        public List<MailAttachmentDto> Attachments { get; set; } = new();

        /// <summary>Tematy, do których wiadomość przypisano.</summary>
        public new List<MailMessageTopicDto> Topics { get; set; } = new();
    }

    /// <summary>Załącznik wiadomości (tabela EF <c>Attachment</c>).</summary>
    public class MailAttachmentDto
    {
        public Guid Id { get; set; }
        public string FileName { get; set; } = string.Empty;
        public string? ContentType { get; set; }
        public long FileSize { get; set; }

        /// <summary>Rodzaj dokumentu rozpoznany w załączniku.</summary>
        public string? DocKind { get; set; }

        /// <summary>Istniejący plik projektu z tym samym skrótem SHA-256.</summary>
        public Guid? DuplicateOfFileId { get; set; }
        public string? ActionTaken { get; set; }

        /// <summary>Plik projektu, do którego załącznik trafił po zarchiwizowaniu.</summary>
        public Guid? ProjectFileId { get; set; }
    }

    /// <summary>Otwarta propozycja wiadomości e-mail.</summary>
    public class MailOpenProposalDto
    {
    }

    /// <summary>Temat wiadomości e-mail.</summary>
    public class MailMessageTopicDto
    {
    }

    /// <summary>Wątek korespondencji e-mail kontraktu.</summary>
    public class MailThreadDto
    {
    }

    // =================================================================
    // archiwum spotkań
    // =================================================================

    /// <summary>
    /// Seria spotkań: nazwa, opis, kadencja i ikona.
    /// <c>PartyRole</c> — druga strona serii (<see cref="MeetingPartyRoles"/>).
    /// </summary>
    public class MeetingSeriesDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string? Description { get; set; }
        public string? Cadence { get; set; }
        public string? Icon { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>Zamknięcie serii; null — seria otwarta.</summary>
        public DateTime? ClosedAt { get; set; }
        public int NoteCount { get; set; }
        /// <summary>
        /// Null when the series has no held meeting yet.
        /// </summary>
        public DateOnly? LastHeldOn { get; set; }
        public string PartyRole { get; set; } = string.Empty;
        public string PartyLabel { get; set; } = string.Empty;

        /// <summary>Liczniki pozycji z notatek tej serii.</summary>
        public int OpenOurItems { get; set; }
        public int UnassignedOurItems { get; set; }
        public int TheirOverdueItems { get; set; }
        public int PendingNotes { get; set; }
    }

    /// <summary>
    /// Seria razem z jej notatkami.
    /// </summary>
    public class MeetingSeriesCardDto
    {
        public MeetingSeriesDto Series { get; set; } = new();
        public List<MeetingNoteDto> Notes { get; set; } = new();

        /// <summary>Czy użytkownik może edytować serię.</summary>
        public bool CanEdit { get; set; }
    }

    public class MeetingNoteDto
    {
        public Guid Id { get; set; }
        public Guid SeriesId { get; set; }
        public string SeriesName { get; set; } = string.Empty;
        public DateOnly HeldOn { get; set; }
        public string? Place { get; set; }
        public string? Title { get; set; }
        public Guid? FileId { get; set; }
        public string? FileName { get; set; }

        /// <summary>Uczestnicy spotkania.</summary>
        public List<string> Attendees { get; set; } = new();

        /// <summary>Źródło notatki (<see cref="MeetingNoteSources"/>); SourceLabel to jego etykieta.</summary>
        public string Source { get; set; } = string.Empty;
        public string SourceLabel { get; set; } = string.Empty;

        /// <summary>
        /// Stan analizy notatki (<see cref="MeetingAnalysisStatus"/>); AnalysisLabel to jego etykieta.
        /// </summary>
        public string AnalysisStatus { get; set; } = string.Empty;
        public string AnalysisLabel { get; set; } = string.Empty;
        /// <summary>
        /// Set only when the analysis has failed.
        /// </summary>
        public string? AnalysisError { get; set; }
        public DateTime? AnalyzedAt { get; set; }

        /// <summary>Streszczenie notatki.</summary>
        public string? Summary { get; set; }
        public List<MeetingItemDto> Items { get; set; } = new();

        public string? SubmittedByName { get; set; }
        public DateTime CreatedAt { get; set; }
        public string? Text { get; set; }

        // Liczniki pozycji z tej notatki.
        public int OpenOurItems { get; set; }
        public int UnassignedOurItems { get; set; }
        public int TheirOverdueItems { get; set; }

        public string? ScheduleNote { get; set; }
        public int BlocksTotal { get; set; }
        /// <summary>
        /// BlocksDone counts the finished part of BlocksTotal, so it is at most BlocksTotal.
        /// </summary>
        public int BlocksDone { get; set; }
        public DateTime? ScheduledFor { get; set; }

        public int CountA { get; set; }
        public int CountB { get; set; }
        public int CountC { get; set; }
        public int CountOpen { get; set; }
        public int CountOther { get; set; }
        public int Proposals { get; set; }
        public int OverdueC { get; set; }

        // Stan notatki opisany słowami.
        public string StateText { get; set; } = string.Empty;

        public string SizeClass { get; set; } = string.Empty;
        public string SizeLabel { get; set; } = string.Empty;
        public List<string> UnknownNames { get; set; } = new();
    }
}
