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
        /// Holds one of Financial, Scope, Schedule or General; CategoryLabel is the text shown.
        /// </summary>
        public string Category { get; set; } = string.Empty;   // Financial / Scope / Schedule / General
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

        // Odniesienia do umowy — a.Cytat i a.OdCzego, oba cytowane.
        public string? CitedRef { get; set; }
        /// <summary>Wyrok na danined odniesienie ("merytoryczne" / "niestanowy" / "rozbieżność").</summary>
        public string? CitedRefAssessment { get; set; }
        public string? CitedRefAssessmentLabel { get; set; }
        public Guid? CitedClauseId { get; set; }
        /// <summary>
        /// Terminologia (#17 U2-09): co po kolei określało wyrok — obca klauzula, niewypowiedziana
        /// waga, cytat spoza bazy; w recenzencie kłujące miejsce. Alias „Cytat od czego".
        /// </summary>
        public List<string> Defects { get; set; } = new();
        public string? VerdictRationale { get; set; }
        public string ContractVerdict { get; set; } = string.Empty;
        public string ContractVerdictLabel { get; set; } = string.Empty;
        public List<LetterMatchedClauseDto> MatchedClauses { get; set; } = new();

        // Rzetelność własnego odniesienia — a.Cytat nie jest w bazie.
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
        /// i paragrafu — cytat z takiego przytoczenia nie mówi, jak stoi sprawa w rejestrze
        /// (diet-25-2 P2; U2-01 X8). Nieocenialne odniesienie nie niesie Defektu, Ustrzeżenia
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
    /// Jeden list w wątku — szkielet, od którego robi się odpowiedź (decyzja 2026-05-14 #4).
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

        /// <summary>#14 U1-08 pkt 2. Plan czekający na ponowne uzgodnienie. Dopisek po oddaniu.</summary>
        public bool AdviceNewerThanPlan { get; set; }

        // Co w szkicu wymaga uwagi zanim pójdzie do klienta (#10 telrito-layer-contract).
        // Informacja o tekście, nie o datach — zniesienie potwierdzenia jej nie rusza.
        public List<DraftWarningDto> Warnings { get; set; } = new();

        // Dokument do pobrania. U U2 puste — złożenie nie zostało zbudowane.
        public Guid? FinalFileId { get; set; }
        public string? FinalFileName { get; set; }

        // List wypłynęło. Po złożeniu zastępuje FinalFile* i Accepted* na ekranie —
        // stary plik zostaje w rejestrze (#9 wdr-2-inbox).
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

    /// <summary>Jeden punkt kalendarza daty (#34): dzień zdarzenia i jego waga.</summary>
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
        public string Label { get; set; } = string.Empty;     // krótko, ponad derechami (or >= 0.60)
        public string Who { get; set; } = string.Empty;       // kogo dotyczy
        public string Summary { get; set; } = string.Empty;   // co dzieje się w tym dniu
        /// <summary>
        /// When true, the entry shows as the anchor instead of a number.
        /// </summary>
        public bool IsAnchor { get; set; }                    // true zamiast liczby przy derechu
        public bool Selected { get; set; }                    // czy do obrony ciągu czasu
    }

    public class ReplyPlanDto
    {
        /// <summary>
        /// Odpowiedź w kolejności (#14 U1-08 pkt 5):
        /// „Wdrożenie” · „Pomoc” · „Ocena” · „Odpowiedź”. nie niesie Stanowiska —
        /// nie ma się z czym wobec niej zgodzić.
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
        /// Załączniki odpowiedzi (#15 U2-15). TO JEST odpowiedź na „jakie
        /// potwierdzenie”: wstawienie aktywnego powiązania DOWODU pod stanowisko
        /// (tabela <c>TelritoReplyEvidence</c>, deklaratywna, nie po dopasowaniu nazwy).
        /// </summary>
        public List<ReplyAttachmentDto> Attachments { get; set; } = new();

        /// <summary>Kalendarz (#34): identyfikatory wykrytych dat czasu do obrony tej odpowiedzi.</summary>
        public List<Guid> Calendar { get; set; } = new();

        /// <summary>Notatki operatora. Powinies w treści stanowiska. Nie wpływa na wygenerowany tekst.</summary>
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
        /// Do czego plik służy, gdy służy czemuś innemu niż roszczeniu — np.
        /// ciąg czasu z punktu 5 listu, nadpłata do podtrzymania. Utwór to
        /// spór o fakt; na nim stronę trzeba z tym skonfrontować (#15 R5-03,
        /// rec_20260521_13). Puste — załącznik do roszczenia.
        /// </summary>
        public string? Purpose { get; set; }
    }

    /// <summary>Wersja szkicu redagowana przez moduł (#14 U1-08 pkt 4 — pole redakcji).</summary>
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
    /// Wpis rozmowy o sprawie (#9 chat-with-file). <c>PlanChanged</c> tylko dla wpisu,
    /// któremu asystent oddał zmianę planu — wtedy w <c>Content</c> jest streszczenie po polsku.
    /// <c>DraftEdits</c> — edycje szkicu do przyjęcia, nie podążyły za szkicem; w tym samym
    /// bloku co zmiany planu, <c>NULL</c> po zatwierdzeniu.
    /// W rozmowie z modułem kłute propozycje i zastosowane zmiany stoją JUŻ w
    /// polu <see cref="Proposals"/> (#27_U2-23 W2, rec_20260530_32 C5) — pole
    /// <c>DraftEdits</c> tego nie obsługuje.
    /// </summary>
    public class LetterChatMessageDto
    {
        public Guid Id { get; set; }
        public string Role { get; set; } = string.Empty;   // User / Assistant
        public string Content { get; set; } = string.Empty;
        public bool PlanChanged { get; set; }
        /// <summary>Propozycje i zastosowane zmiany planu (#27_U2-23 W2) — pole z planu.</summary>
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
        /// Dopasowanie z catalogu pozycji umownych do tego, o co dopytuje
        /// operator — co paragrafy faktycznie mówią (#27_U2-23 W3,
        /// rec_20260530_44 C2: rozmowa dotąd nie widziała ROZUMIENIA).
        /// </summary>
        public List<LetterMatchedClauseDto> Clauses { get; set; } = new();
    }

    /// <summary>Rezultat zatwierdzenia zmian planu (#27_U2-23 W2).</summary>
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

        /// <summary>Data wpływu od klienta albo wysyłki bez klienta — osobno od daty pisma (#9).</summary>
        public DateOnly? ReceivedOrSentOn { get; set; }
        public string? TheirRef { get; set; }
        public string? OtherParty { get; set; }
        public string? OtherPartyRole { get; set; }
        /// <summary>
        /// Null when the letter answers nothing earlier in the thread.
        /// </summary>
        public Guid? InReplyToLetterId { get; set; }
        public Guid? SourceFileId { get; set; }

        /// <summary>Dokąd plik z inboxa trafia, gdy rejestruje go człowiek z Kartoteki (#11:27-47).</summary>
        public Guid? FolderId { get; set; }

        /// <summary>
        /// Czy analizować od razu. U2 odbiera znowa z inboxa: plik jest, list się zakłada,
        /// analiza odpala się za decyzję jego autora — nie z toru pocztowego.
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

        /// <summary>Jednym z <c>ResponseStatus.*</c> — odpowiedź wysłano poza modułem (#23 W3: Drafted i Sent zajął list).</summary>
        public string? ResponseStatus { get; set; }

        /// <summary>Pod jakim tytułem każdy zczyta, dlaczego tu ustawiono. Po zmianie wystarczy sam tytuł.</summary>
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

        /// <summary>Co operator zaznaczył w szkicu przy Spytaj (#23 W3) — gotowy cytat z dokumentu, sklejony po stronie UI.</summary>
        public string? Context { get; set; }
    }

    /// <summary>
    /// Propozycja zmiany szkicu: tekst <c>Find</c> zaraz będzie zastąpiony przez
    /// <c>Replace</c> (#14 U1-08 pkt 4 — pole redakcji). <c>Why</c> — dlaczego moduł to ruszył.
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
        /// jako propozycja do ponownego zatwierdzenia na świeżym tekście
        /// (2026-06-13). <c>NULL</c> — propozycja; czas — zatwierdzona i stosowana.
        /// </summary>
        public DateTime? AppliedAt { get; set; }
    }

    public class DraftEditRequest
    {
        public string Instruction { get; set; } = string.Empty;
        /// <summary>Zaznaczony fragment — przy pustym redagowany jest szkic w całości (#14 U1-08 pkt 4).</summary>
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
    /// Przyjęcie odpowiedzi (#9:301-307). Pola nagłówka to nanoszenie nazwy, każdy rząd od
    /// enieczego razem z tarą odmianą pisowni — imię, datę, nagłówek sprawy (#13 U2-01 W1-03).
    /// </summary>
    public class AcceptReplyRequest
    {
        public string? SignerName { get; set; }
        public string? SignerRole { get; set; }

        /// <summary>Spr. nadający operatora — drugi wiersz nad rzeczonym datą, tak jak wgranie.</summary>
        public string? OurRef { get; set; }

        /// <summary>Po wgraniu papieru sam wiersz daty jest za słaby: snap miał jeden wzorzec, lub żadnego.</summary>
        public DateOnly? LetterDate { get; set; }

        /// <summary>Za sam wiersz Subject wchodzi reka odmian, postawiony wzorzec `(Zmiana …)` nie.</summary>
        public string? Subject { get; set; }

        /// <summary>Miejscowość pod podpisem — tylko jako przycisk do odpowiedzi, bo papier jej nie ma (#33).</summary>
        public string? Place { get; set; }

        public string? Recipient { get; set; }
        public string? Attention { get; set; }
    }

    /// <summary>
    /// Oczyszczony papier firmowy na profilu pomocy prawnej (#13 U2-01, §C-7). Plik trafia do
    /// `C:\Kompendium\Kancelarie\&lt;imiefirma&gt;\` pod nazwą `PapierNaglowkowy.docx` — ta sama,
    /// którą stoi każdy kolejny TXT (#13 W1-03). Wstawiony tam plik zastępuje poprzedni.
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
    /// Charakter odpowiedzi z catalogu pozycji umownych (#27_U2-23 W3, rec_20260530_44 C2).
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
    // U4-14 — skrzynka pocztowa kancelarii
    // =================================================================

    /// <summary>Skrzynka pocztowa kancelarii i wysyłający do niej (#11 U4-14).</summary>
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

        /// <summary>Sugerowana część z nazwy sprawy; <c>null</c>, gdy nazwa daje się tylko przetłumaczyć (#10 F-06).</summary>
        public string? Suggestion { get; set; }

        /// <summary>Czy operator może zmienić część przed <c>@</c> — <c>false</c> przy poczcie z zewnątrz i po jej pierwszym przyjęciu (#10 F-01).</summary>
        public bool CanChangeAddress { get; set; }

        /// <summary>Tłumaczka powód: adres już przyjął pocztę.</summary>
        public bool AddressLocked { get; set; }

        /// <summary>Adres sprawy, na który non-delivery wraca na spec./msg. tej sprawy (#10 F-26); <c>null</c>, gdy sprawa nie ma własnej skrzynki.</summary>
        public string? FallbackAddress { get; set; }

        /// <summary>Dawne adresy zarezerwowane dla tej umowy — zachowane na wypadek, gdy ktoś korespondował pod nimi.</summary>
        public List<string> PreviousAddresses { get; set; } = new();

        public List<MailSenderDto> Senders { get; set; } = new();

        /// <summary>Asystent prowadzenia korespondencji (#11 U4-14): styl sprawy, skrzynka i decyzje sterujące (#9).</summary>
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

        /// <summary>Formuła oddania sprawy radcy, wsadowa do pomocy prawnej (#26_U2-22 D6).</summary>
        public string? DefaultForm { get; set; }
        public string? StyleSample { get; set; }

        /// <summary>Co obowiązuje teraz — sprawa albo skrzynka, inaczej wartość sterująca.</summary>
        public int EffectiveFormality { get; set; }
        public int EffectiveFirmness { get; set; }

        /// <summary>Skąd wzięła się wartość obowiązująca (#27_U2-23 W4, d2): odziedziczona po artykule. <c>sprawy</c>/<c>skrzynki</c>/<c>domyślne</c>.</summary>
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

        /// <summary>Nazwa w wyszukiwarce poczty; gdy jest, zamiast niej w zapowiedzi pisma idzie formuła grzeczności z tego pola (#10 F-03).</summary>
        public string? Label { get; set; }

        /// <summary>Osoba z tarczki Użytkownicy przypisana w tym miejscu (#10 F-04).</summary>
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
    // U4-12 — korespondencja e-mail
    // =================================================================

    /// <summary>
    /// Pozycja listy korespondencji (<c>Mail.GetMessages</c>, #11 U4-12). BodyText i nagłówki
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
        /// Słowa w nawiasach kwadratowych z tematu — wybrane przez aplikację do zestawu nawiasowego tylko wtedy, gdy wydzielają sprawę albo teczkę (#10 F-19): z linii idzie tyle, ile hrabia już wie, pozostałe słowa stoją na liście.
        /// </summary>
        public List<string> Topics { get; set; } = new();

        /// <summary>Telegraficzny powód odrzucenia wysyłającemu (<c>RejectionExplainer</c>, #10 F-10); <c>null</c> przy wiadomości przyjętej.</summary>
        public string? RejectReason { get; set; }

        /// <summary>Ile plików dotarło w sumę z skrótem <c>NN.kontekst</c>, bez względu na to, co z nich potem zostało.</summary>
        public int AttachmentCount { get; set; }

        /// <summary>Wiadomość niesie w sobie całą swoją historię w załączniku EML (#11 U4-12).</summary>
        public bool HasForwarded { get; set; }

        /// <summary>Czy poziomy 1–3 (załączniki i odłamy EML) już przeszły (#11 U4-14). <c>false</c> — analiza dzieci jest jeszcze przed nią, a o teczkę liczy nazwa pliku, stąd w tym czasie (#10 F-09):</summary>
        public bool LayersResolved { get; set; }

        public DateTime ReceivedAt { get; set; }
        public DateTime? SentAt { get; set; }

        /// <summary>Spoza kancelarii (widoczność <c>External</c>); wewnętrzne w rozmowie z kontraktem.</summary>
        public bool IsExternal { get; set; }

        public bool Archived { get; set; }

        /// <summary>Plik EML pozostawiony w <c>DOKUMENTACJA/Systemowe/Druk</c> — samorozpakowujący się (#11 U4-13). Szkice nie tworzą listu: pracują na swoim szkicu i wyrywają plik dopiero przy zatwierdzeniu.</summary>
        public Guid? LetterId { get; set; }

        /// <summary>Do rozstrzygnięcia ręcznego — <c>Assist/confidence.cs</c> dał <c>Awemnik</c> (#26_U2-22 W2, rec_20260530_24 K-1). Asystent nie zgadnie odpowiedzi na adboshod do sprawy; bliższe niskiej pewności niskie wyrażenia sprawowe nie stoją w swojej kategorii „sprawy" — są tu, pod dowodną proporcją.</summary>
        public bool AwaitingDecision { get; set; }
    }

    /// <summary>
    /// <c>Mail.GetMessages.filter</c>, w sztywnej kolejności (#12 CZ-17, #26_U2-22 P-1). Każda pozycja prowadzi do innego zestawu rozstrzygnięć i odróżnia się od wszystkich pozostałych — liczba pogrupowań stąd nie przesuwa się dalej.
    /// - Wszystkie nie widzi szkiców ani e-maili rozszyfrowanych (#10 F-11) — k-1: odpowiedź ich nie prowadzi, i miesza się z przyjętą pocztą.
    /// - Archiwum tylko w nim — kontrast, żeby się notatek nie zaciągnąć do teczki w Sprawy, gdzie owu notatek nie włożono.
    /// - Pisma tylko uznane za pismo (#11 U4-13) — to porządkowane, stąd najwierniejszy obraz własnej dokumentacji.
    /// - Teczki uznane za teczkę (P-4): z toku odpowiedzi ciągle zapowiedź pozostała, akt przeciw tamtej nadal skoro teczka weszła przed trybem zapowiedzi — zasada dokonała jej zgłoszona do sani.
    /// - Decyzja wiadomości bez sprawy i zarazem bez zgłoszonego tematu (P-3), do rozstrzygnięcia ręcznego — asystent nie zgadnie.
    /// - Nigdzie indziej theadza poczta bez rozstrzygnięcia, i ta rozstrzygnięta. Z analizy strony (P-6) theandza w połowie szkicu, wiadomości doszły z odebraniem przychodzących, i spotkają się z rozstrzygnięciem doprowadzonej oraz narada.
    /// - Asystent wiadomości, które wiadomość przypisania podano oraz wiadomości, w których się tego nie samoczynnie, i wymagają rozstrzygnięcia ręcznego (#26_U2-22 meldunek 3, #28_U2-24): co sprawczarca natchła w historię, co teraz ma natkniętą pod trafem.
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

        /// <summary>Tok odpowiedzi po stronie asystenta — tego, co chodzi „Sprawy" (#26_U2-22 P-1).</summary>
        public const string Correspondence = "korespondencja";

        /// <summary>
        /// Accepts the eight filter constants, all lower case and matched exactly; a filter sent in
        /// another case or with spaces is not recognised.
        /// </summary>
        public static bool IsValid(string v) => v is All or Archived or Assistant
            or Letters or Topics or Awaiting or Undecided or Correspondence;
    }

    /// <summary>
    /// Zgłoszenie nowej teczki z panelu (#25 UX 3000; 2026-05-26). Operator pyta przez tę samą
    /// drogę, co roszczenie (<c>Mail.CreateKartotekaEntry</c>, <c>Kind=teczka</c>) i rozmowę
    /// przez <c>Mail.StartTopic</c>. <c>Definition</c> — co ma zawierać; bez niego teczka wstyga jako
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
    /// Pojedyncza wiadomość z ciałem i nagłówkami (widok rozwinięty w <c>spr-korespondencja.jsx</c>).
    /// </summary>
    public class MailMessageDto : MailMessageListItemDto
    {
        public Guid? ContractId { get; set; }
        public List<string> To { get; set; } = new();
        public List<string> Cc { get; set; } = new();
        public string? BodyText { get; set; }

        /// <summary>
        /// Odrzucona wiadomość przychodząca (#11 U4-14): dowód <c>"authentication_results"</c> i rozstrzygnięcie filtra. <c>ExternalParty</c> = <c>true</c> — przebija allow-listę, na co radca musi patrzeć inaczej (nie przetwarzać treści, jedynie ocenić ręcznie).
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
        /// Co hrabia pyta, a kto jeszcze nie nadał — otwarty <c>MailHint</c> tej wiadomości (#10 U4-14 #8). Rozwinięty list pokazuje sprawy na tym grzbiecie, więc ich tam brakowało.
        /// </summary>
        public List<MailOpenProposalDto> OpenProposals { get; set; } = new();

        public List<TopicNodeDto> CollectingTopics { get; set; } = new();

        public List<MailAttachmentDto> Attachments { get; set; } = new();

        /// <summary>Odłamy z załącznika EML wydzielone do własnych plików (#11 U4-12). Ich brzemiennie-zaliczka leży w <c>Attachment.ProjectFileId</c>.</summary>
        public new List<MailMessageTopicDto> Topics { get; set; } = new();
    }

    /// <summary>Załącznik wiadomości (tabela EF <c>Attachment</c>, per #11 U4-12).</summary>
    public class MailAttachmentDto
    {
        public Guid Id { get; set; }
        public string FileName { get; set; } = string.Empty;
        public string? ContentType { get; set; }
        public long FileSize { get; set; }

        /// <summary>Kolumna <c>DocKind</c>: <c>Odpowiedź</c>, <c>EML</c>, <c>Wewnętrzna</c>, <c>Rozstrzygnięcie</c>, <c>Zaliczka</c>, <c>Faktura</c>, <c>Protokół</c> (#10 U4-14 #13).</summary>
        public string? DocKind { get; set; }

        /// <summary>Dla odłamu EML — zaliczka „nie wyodrębniony” od nadawcy (<c>DuplicateOfId</c>, #10 U4-14 #11).</summary>
        public Guid? DuplicateOfFileId { get; set; }
        public string? ActionTaken { get; set; }

        /// <summary>Wskaźnik do pliku w Dokumentacja/Inbox po wyodrębnieniu (Wramce, #11 U4-12). Pusty załącznik fizycznie w loza listu do momentu wyodrębnienia. Hints kojarzy wiadomość przychodzącą po swojej proweję ta pętla się z nim.</summary>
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
    // U4-07 — archiwum spotkań
    // =================================================================

    /// <summary>
    /// Seria spotkań (#18 § model): odbiorca stałe ramy — nazwa, opis, rytuał i matrix on/off ze skargami denszczka.
    /// <c>PartyRole</c> — C3 U2-16: która ze stron jest odbiorcą; reszta notatki jest z jej dekliną.
    /// </summary>
    public class MeetingSeriesDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string? Description { get; set; }
        public string? Cadence { get; set; }
        public string? Icon { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>Wysymbólczone (#11 wdr-2:311): seria zostaje, a jej punkt pomnaszające znika z pusta.</summary>
        public DateTime? ClosedAt { get; set; }
        public int NoteCount { get; set; }
        /// <summary>
        /// Null when the series has no held meeting yet.
        /// </summary>
        public DateOnly? LastHeldOn { get; set; }
        public string PartyRole { get; set; } = string.Empty;
        public string PartyLabel { get; set; } = string.Empty;

        /// <summary>Kiedy spotkań ma miejsce i czemu zostało przyjęte az siódmy sfiki — od przyjęcia notatek z tej serii. Brak gotowości spotkać się ze szkicem (#9:325).</summary>
        public int OpenOurItems { get; set; }
        public int UnassignedOurItems { get; set; }
        public int TheirOverdueItems { get; set; }
        public int PendingNotes { get; set; }
    }

    /// <summary>
    /// Seria razem z notatkami, których zdquential wstał — tken sam zakres co /Spotkania (#9:325).
    /// To zdążanie na przeglądanie samej serii z matrixem wszystkich obu i nim są dwa spotkania co razem z nim i naruszeń gwarancji od nich.
    /// </summary>
    public class MeetingSeriesCardDto
    {
        public MeetingSeriesDto Series { get; set; } = new();
        public List<MeetingNoteDto> Notes { get; set; } = new();

        /// <summary>Czy operacji seria może edytować: operatorów zapadkowych i <c>Admina</c>.</summary>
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

        /// <summary>Liczone przy odczytie <c>dbo.TelritoMeetingSubmission</c>: zdrewniali z naciagów, obu jawno nie jednego (#11 U2-10). Liczenie nie pisze, tej samej vlastności lecy nie odbyte.</summary>
        public List<string> Attendees { get; set; } = new();

        /// <summary>Źródło prawdy notatki. <c>Transcript</c> — analiza utwiersza <c>dbo.TelritoTranscriptEntry</c> dała <c>TelritoMeeting.Summary</c>; <c>Doc</c> — notatka doszła spotkań (#11 U2-13). Potwierdza Hrabiego sprowadzi po kolei bez nadania, bez tego zdejme szwu.</summary>
        public string Source { get; set; } = string.Empty;
        public string SourceLabel { get; set; } = string.Empty;

        /// <summary>
        /// Stan analizy, celem pasować buty i z przyjętej notatki przed spotkaniem (#16 § Cisza Dolegliwości) — rodzaj samej wicową uwagę, jeśli nie sam kandydat. <c>Processed</c> — daty doszły z analizy; <c>PendingReview</c> — czeka na potwierdzenie sprowadzi; <c>Failed</c> — analiza padła, wszystkie obliczania chodzą z samej wyglądem zewnętrznym; <c>NotRequired</c> — załącznika nie ma. <c>Transcript</c>, <c>Manual</c> nie niosące dat na rezygnacji i zawsze <c>NotRequired</c>.
        /// </summary>
        public string AnalysisStatus { get; set; } = string.Empty;
        public string AnalysisLabel { get; set; } = string.Empty;
        /// <summary>
        /// Set only when the analysis has failed.
        /// </summary>
        public string? AnalysisError { get; set; }
        public DateTime? AnalyzedAt { get; set; }

        /// <summary>Co sami złożyli na ich punkty naruszeń gwarancji — odparcia kto obecności, jeśli samego rekorda, a z treści (#09:203–204). Liczone przy odczycie, a nie na wponno zapisane.</summary>
        public string? Summary { get; set; }
        public List<MeetingItemDto> Items { get; set; } = new();

        public string? SubmittedByName { get; set; }
        public DateTime CreatedAt { get; set; }
        public string? Text { get; set; }

        // S7 U2-16: stan enplotten, dającej na przyjęcie w objąć; scieżka im samem z notatki spotkania.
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

        // C-10 U2-16: opcja, zgodna ze stanowiskiem. Roboczość.
        public string StateText { get; set; } = string.Empty;

        public string SizeClass { get; set; } = string.Empty;
        public string SizeLabel { get; set; } = string.Empty;
        public List<string> UnknownNames { get; set; } = new();
    }
}
