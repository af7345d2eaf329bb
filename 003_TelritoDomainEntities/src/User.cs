/*
 * The User class holds one account's profile, sign-in and one-time-code fields, access level,
 * digest settings and per-user defaults, and the static classes after it hold the string constants
 * that such string-typed fields take. Several User fields start from these constants: Role from
 * Roles.Pracownik, DigestMode from DigestModes.PerKontrakt and DelegatedDigestMode from
 * DelegatedDigestModes.Daily, while AccessTier starts from the literal "Trial", which equals
 * AccessTiers.Trial. Every check here compares strings exactly and case-sensitively, except
 * Editions.IsOnPremise, which ignores case. Some classes offer an IsValid check over their values;
 * most are plain lists of values.
 */
namespace Telrito.Domain.Entities;

public class User
{
    public Guid Id { get; set; }
    public string Email { get; set; } = string.Empty;
    public string FullName { get; set; } = string.Empty;
    public string? PhoneNumber { get; set; }
    public string? JobTitle { get; set; }
    public Guid? CompanyId { get; set; }
    public Company? Company { get; set; }
    /// <summary>
    /// An empty string here means the account has no password; HasPassword reads exactly that, so a
    /// new User reports no password until a hash is stored.
    /// </summary>
    public string PasswordHash { get; set; } = string.Empty;
    /// <summary>
    /// Starts as Roles.Pracownik, so an account becomes Administrator only when this is set to that
    /// value.
    /// </summary>
    public string Role { get; set; } = Roles.Pracownik;
    /// <summary>Poziom w usłudze: Free / Trial / Paid.</summary>
    public string AccessTier { get; set; } = "Trial";
    public string? ModuleAccessJson { get; set; }
    public DateTime? AccessValidUntil { get; set; }
    public bool EmailConfirmed { get; set; }
    /// <summary>
    /// The confirmation code, its expiry and its send time form one group, and the password-reset
    /// and login-code fields below follow the same pattern, each with its own attempts counter that
    /// starts at zero.
    /// </summary>
    public string? ConfirmationCode { get; set; }
    public DateTime? ConfirmationExpiresAt { get; set; }
    public DateTime? ConfirmationSentAt { get; set; }
    public string? PasswordResetCode { get; set; }
    public DateTime? PasswordResetExpiresAt { get; set; }
    public DateTime? PasswordResetSentAt { get; set; }
    /// <summary>
    /// A plain counter that starts at 0; the shown code has no upper bound and no reset for it.
    /// </summary>
    public int PasswordResetAttempts { get; set; }
    /// <summary>Jednorazowy kod logowania bez hasła, ważny do LoginCodeExpiresAt.</summary>
    public string? LoginCode { get; set; }
    public DateTime? LoginCodeExpiresAt { get; set; }
    public DateTime? LoginCodeSentAt { get; set; }
    public int LoginCodeAttempts { get; set; }
    /// <summary>
    /// True only when PasswordHash is neither null nor empty, so a hash of just whitespace still
    /// counts as a password.
    /// </summary>
    public bool HasPassword => !string.IsNullOrEmpty(PasswordHash);
    /// <summary>Tryb codziennego wysyłu skrótu.</summary>
    public string DigestMode { get; set; } = DigestModes.PerKontrakt;
    /// <summary>Wstrzymanie skrótu do tego dnia włącznie.</summary>
    public DateOnly? DigestMutedUntil { get; set; }
    /// <summary>
    /// Its values are those of DelegatedDigestModes, and DelegatedDigestModes.IsValid accepts only
    /// "Daily" or "Off".
    /// </summary>
    public string DelegatedDigestMode { get; set; } = DelegatedDigestModes.Daily;
    public DateTime? DelegatedDigestAt { get; set; }
    public bool IsActive { get; set; } = true;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? LastLoginAt { get; set; }
    /// <summary>Ostatnio otwarty kontrakt.</summary>
    public Guid? LastContractId { get; set; }
    /// <summary>Rozkład klocków na Pulpicie jako JSON.</summary>
    public string? PulpitLayoutJson { get; set; }
    public bool CanSendExternalMail { get; set; }
    /// <summary>
    /// These four nullable numbers use null for "not set"; their scale and meaning are not defined
    /// in this class.
    /// </summary>
    public int? DefaultFormality { get; set; }
    public int? DefaultFirmness { get; set; }
    public int? LastFormality { get; set; }
    public int? LastFirmness { get; set; }
    public bool IsScheduleGuest { get; set; }
    /// <summary>
    /// Starts as EvidencePackFormats.Both, defined outside this class.
    /// </summary>
    public string EvidencePackFormat { get; set; } = EvidencePackFormats.Both;
}
/// <summary>Poziomy w usłudze.</summary>
public static class AccessTiers
{
    /// <summary>
    /// The three tier values are compared exactly, so "free" or "FREE" is not the Free tier.
    /// </summary>
    public const string Free = "Free";
    /// <summary>Okres próbny z dostępem do wszystkiego.</summary>
    public const string Trial = "Trial";
    public const string Paid = "Paid";
    /// <summary>
    /// TrialEnd adds this many whole days to the given moment and keeps its time of day and
    /// DateTime Kind; a start at 09:30 gives an end 90 days later, also at 09:30.
    /// </summary>
    public const int TrialDays = 90;

    /// <summary>Data końca okresu próbnego liczona od podanej chwili.</summary>
    public static DateTime TrialEnd(DateTime fromUtc) => fromUtc.AddDays(TrialDays);

    /// <summary>
    /// Uses an `is` pattern, so null and any case variant such as "trial" return false;
    /// OpensEverything likewise treats Free and every unknown string as not opening all modules.
    /// </summary>
    public static bool IsValid(string? value) => value is Free or Trial or Paid;

    /// <summary>Poziomy otwierające wszystkie moduły.</summary>
    public static bool OpensEverything(string tier) => tier is Trial or Paid;
}

/// <summary>Klucze modułów panelu.</summary>
public static class PanelModules
{
    public const string Files = "files";
    public const string Designs = "designs";
    public const string Correspondence = "correspondence";
    public const string SupplierMail = "suppliermail";
    public const string Mail = "mail";
    public const string Notes = "notes";
    public const string Schedules = "schedules";
    public const string Forms = "forms";
    public const string Todo = "todo";
    public const string Orders = "orders";
    public const string Telrito = "telrito";
    public const string Settlements = "settlements";

    /// <summary>Pełna lista modułów.</summary>
    public static readonly string[] All = [Todo, Files, Designs, Correspondence, SupplierMail, Mail, Orders, Settlements, Notes, Schedules, Forms, Telrito];

    /// <summary>Moduły płatne.</summary>
    public static readonly string[] Paid = [Files, Designs, Correspondence, SupplierMail, Orders, Settlements, Notes, Schedules, Forms];

    /// <summary>Moduły zawsze otwarte.</summary>
    public static readonly string[] AlwaysOpen = [Telrito, Mail, Todo];
}

/// <summary>Wersja produktu: chmurowa albo Safe na serwerze klienta.</summary>
public static class Editions
{
    /// <summary>Wersja chmurowa.</summary>
    public const string Chmura = "Chmura";

    /// <summary>Safe — serwer u klienta.</summary>
    public const string Safe = "Safe";

    /// <summary>
    /// A Polish user-facing message, returned as-is; it is not formatted with any arguments.
    /// </summary>
    public const string SafeOnlyReason = "Funkcjonalność dostępna jedynie w wersji Safe (serwer w Twojej serwerowni).";

    /// <summary>
    /// Matches "Safe" ignoring case, so "safe" and "SAFE" count as on-premise, while null, empty or
    /// "Chmura" return false.
    /// </summary>
    public static bool IsOnPremise(string edition) => string.Equals(edition, Safe, StringComparison.OrdinalIgnoreCase);

    /// <summary>Obszary dostępne tylko w wersji Safe.</summary>
    public static readonly string[] SafeOnlyAreas = ["gwsettlement", "invoices", "summary"];
}

/// <summary>
/// The two digest modes for User.DigestMode; unlike DelegatedDigestModes, this class has no IsValid
/// check, so any string stored there is not rejected here.
/// </summary>
public static class DigestModes
{
    public const string PerKontrakt = "PerKontrakt";
    public const string Skrot = "Skrot";
}

public static class DelegatedDigestModes
{
    public const string Daily = "Daily";
    public const string Off = "Off";

    /// <summary>
    /// A null value or a different case such as "daily" returns false.
    /// </summary>
    public static bool IsValid(string? value) => value is Daily or Off;

    /// <summary>
    /// A fixed time of 07:00 with no time zone or date attached.
    /// </summary>
    public static readonly TimeOnly Hour = new(7, 0);
}

/// <summary>Rodzaje zadań kolejki AI.</summary>
public static class AiJobTypes
{
    /// <summary>
    /// Job type keys are lowercase dotted names, grouped by area before the dot, such as
    /// document.classify and document.extract.
    /// </summary>
    public const string MeetingNoteBlock = "meeting.block";
    public const string MeetingNoteMerge = "meeting.merge";
    public const string TemplateMapping = "template.mapping";
    public const string ClassifyDocument = "document.classify";
    public const string ExtractMetadata = "document.extract";

    public const string ExtractRequirements = "requirements.extract";
    public const string MatchMaterial = "material.match";
    public const string ComposeSystem = "system.compose";
    public const string TranslateDocument = "document.translate";
    public const string ProjectFileAnalyze = "projectfile.analyze";
    public const string LettersOrganize = "letters.organize";

    public const string TodoRank = "todo.rank";
    public const string AgreementFullScan = "agreement.fullscan";
    public const string AgreementAttachmentAnalyze = "agreement.attachment.analyze";

    public const string AgreementAnalyze = "agreement.analyze";
    public const string DesignAnalyze = "design.analyze";
    public const string DesignFullScan = "design.fullscan";
    public const string AgreementDigest = "agreement.digest";
    public const string AmendmentWrite = "agreement.amendment.write";
    public const string AmendmentReview = "agreement.amendment.review";
    public const string AmendmentApply = "agreement.amendment.apply";
    public const string LetterAnalyze = "letter.analyze";
    public const string MeetingNoteAnalyze = "meeting.analyze";
    public const string LetterDraft = "letter.draft";
    public const string CorrespondenceDescribe = "correspondence.describe";
    public const string MailProcess = "mail.process";
    public const string TopicBackfill = "topic.backfill";
    public const string TopicSummary = "topic.summary";
    public const string SubcontractWrite = "subcontract.write";
    public const string SubcontractReview = "subcontract.review";
    public const string TemplateTokenize = "template.tokenize";
    public const string AttachmentAnalyze = "attachment.analyze";
    public const string SupplierReplyProcess = "supplier.reply";
}

/// <summary>Priorytet kolejki AI — im niższa wartość, tym wcześniej.</summary>
public static class AiJobPriority
{
    /// <summary>
    /// A lower number means earlier, so Interactive (10) comes before Background (50), which comes
    /// before Low (90); a value such as 30 would fall between Interactive and Background.
    /// </summary>
    public const int Interactive = 10;
    public const int Background = 50;
    public const int Low = 90;
}

/// <summary>Operacja żetonów — etykieta zapisywana w ledgerze (Operation).</summary>
public static class AiOperations
{
    /// <summary>
    /// Each value is a Polish label stored as text in TokenLedgerEntry.Operation; because the entry
    /// holds the label itself, changing a value here means new entries no longer match older ones
    /// by text.
    /// </summary>
    public const string AgreementAnalyze = "Analiza umowy";
    public const string AgreementDigest = "Skrót umowy";
    public const string AgreementAttachment = "Analiza załącznika umowy";
    public const string AgreementChat = "Pytanie do umowy";
    public const string AgreementAmendment = "Aneks do umowy";
    public const string Subcontract = "Umowa podwykonawcza";
    public const string DocumentTemplate = "Szablon dokumentu";
    public const string Settlement = "Rozliczenie";
    public const string DesignAnalyze = "Analiza dokumentacji projektowej";
    public const string DesignChat = "Pytanie do projektu";
    public const string LetterAnalyze = "Analiza pisma";
    public const string LetterDraft = "Redakcja odpowiedzi";
    public const string LetterStrategy = "Analiza pozycji przed redakcją";
    public const string LetterChat = "Czat korespondencji";
    public const string Chronicle = "Kronika korespondencji";
    public const string ProjectFileAnalyze = "Analiza pliku projektu";
    public const string DocumentClassify = "Rozpoznanie dokumentu";
    public const string CardAssistant = "Asystent karty materiałowej";
    public const string CatalogMatch = "Rozpoznanie wyrobu";
    public const string TemplateMapping = "Mapowanie wzoru karty";
    public const string Translation = "Tłumaczenie dokumentu";
    public const string Embeddings = "Wektory (wyszukiwanie semantyczne)";
    public const string SupplierMail = "Korespondencja z dostawcami";
    public const string Mail = "Asystent mailowy";
    public const string TodoRank = "Ocena ważności zadań";
    /// <summary>
    /// The fallback label, used as the default of TokenLedgerEntry.Operation.
    /// </summary>
    public const string Other = "Inne wywołanie AI";
}

public static class AmendmentMatchSources
{
    public const string Ref = "Ref";
    public const string Quote = "Quote";
    public const string Manual = "Manual";
}

public static class AmendmentReviewStatus
{
    /// <summary>
    /// None is the starting state, and Queued and Running come before the end states Ready or
    /// Failed; the order follows from the names only, as nothing here enforces it.
    /// </summary>
    public const string None = "None";
    public const string Queued = "Queued";
    public const string Running = "Running";
    public const string Ready = "Ready";
    public const string Failed = "Failed";
}

/// <summary>Źródło załącznika.</summary>
public static class AttachmentSources
{
    /// <summary>
    /// Five source kinds for an attachment, stored under the same English names as the members.
    /// </summary>
    public const string UserUpload = "UserUpload";
    public const string Library = "Library";
    public const string Web = "Web";
    public const string Email = "Email";
    public const string Generated = "Generated";
}

public static class ExternalPartyKinds
{
    /// <summary>
    /// Kinds of outside party, with Inne as the catch-all value.
    /// </summary>
    public const string Inspektor = "Inspektor";
    public const string InzynierKontraktu = "InzynierKontraktu";
    public const string Projektant = "Projektant";
    public const string Inwestor = "Inwestor";
    public const string Zleceniodawca = "Zleceniodawca";
    public const string Inne = "Inne";
}

public static class SupplierTypes
{
    public const string Producent = "Producent";
    public const string Dystrybutor = "Dystrybutor";
    public const string Hurtownia = "Hurtownia";
    public const string Sklep = "Sklep";
}

public static class RuleLevels
{
    /// <summary>
    /// Only two rule levels exist; no check or default is defined here.
    /// </summary>
    public const string Blocking = "Blocking";
    public const string Recommended = "Recommended";
}

public static class TelritoKinds
{
    public const string Single = "Single";
    public const string System = "System";
}

public static class ContractStatus
{
    /// <summary>
    /// A contract is Active or Archived; no other status value is defined.
    /// </summary>
    public const string Active = "Active";
    public const string Archived = "Archived";
}

public static class CorrespondenceAnalysisStatus
{
    /// <summary>
    /// Beyond Ready and Failed, TextOnly is a separate status value from Ready.
    /// </summary>
    public const string Pending = "Pending";
    public const string Queued = "Queued";
    public const string Ready = "Ready";
    public const string TextOnly = "TextOnly";
    public const string Failed = "Failed";
}

public static class CorrespondencePartiesSources
{
    public const string Header = "Header";
    public const string Ai = "Ai";
    public const string User = "User";
}

public static class DocumentTemplateFormats
{
    public const string Docx = "Docx";
    public const string Xlsx = "Xlsx";
}

public static class DocumentTemplateSources
{
    public const string Uploaded = "Uploaded";
    public const string Generated = "Generated";
    public const string System = "System";
}

public static class IssueSourceKinds
{
    /// <summary>
    /// Only one issue source kind is defined here.
    /// </summary>
    public const string ProjectFile = "ProjectFile";
}

public static class RequirementOperators
{
    /// <summary>
    /// The stored values are the operator symbols and words themselves, so the text reads "&gt;="
    /// or "exists", not "Min" or "Present"; code that parses stored requirements must compare
    /// against these values, not the member names.
    /// </summary>
    public const string Eq = "=";
    public const string Min = ">=";
    public const string Max = "<=";
    public const string OneOf = "in";
    public const string Text = "text";
    public const string Present = "exists";
}

public static class AttachmentStatus
{
    /// <summary>
    /// Three attachment states, named Uploaded, Classified and Verified.
    /// </summary>
    public const string Uploaded = "Uploaded";
    public const string Classified = "Classified";
    public const string Verified = "Verified";
}

/// <summary>Stan analizy pisma.</summary>
public static class LetterAnalysisStatus
{
    /// <summary>
    /// Like AmendmentReviewStatus, plus TextOnly and Unsupported as extra states.
    /// </summary>
    public const string None = "None";
    public const string Queued = "Queued";
    public const string Running = "Running";
    public const string Ready = "Ready";
    public const string TextOnly = "TextOnly";
    public const string Failed = "Failed";
    public const string Unsupported = "Unsupported";
}

/// <summary>Kto zadecydował o priorytecie pisma.</summary>
public static class LetterRankDeciders
{
    /// <summary>
    /// Records whether a user or the AI set a letter's priority.
    /// </summary>
    public const string User = "User";
    public const string Ai = "Ai";
}

/// <summary>Rodzaje odpowiedzi przychodzących.</summary>
public static class InboundKinds
{
    /// <summary>
    /// The stored values are Polish phrases that differ from the English member names; for example
    /// Refused stores "Odmowa", so a literal "Refused" never matches.
    /// </summary>
    public const string DocsProvided = "DokumentyDostarczone";
    public const string NeedsClarification = "ProsbaODoprecyzowanie";
    public const string Refused = "Odmowa";
    public const string Redirected = "Przekierowanie";
    public const string Offer = "OfertaHandlowa";
    public const string AutoReply = "Autoresponder";
    public const string OffTopic = "PozaTematem";
}

public static class MailControlKinds
{
    /// <summary>
    /// Four kinds of mail control; the values match the member names.
    /// </summary>
    public const string Reminder = "Reminder";
    public const string Schedule = "Schedule";
    public const string Reply = "Reply";
    public const string Assistant = "Assistant";
}

public static class MailDirections
{
    /// <summary>
    /// Direction values are "In" and "Out", compared exactly.
    /// </summary>
    public const string In = "In";
    public const string Out = "Out";
}

public static class MailIdentityTypes
{
    /// <summary>
    /// An identity is either the assistant's or the user's own.
    /// </summary>
    public const string Assistant = "Assistant";
    public const string Own = "Own";
}

public static class MailMessageStatus
{
    /// <summary>
    /// Six message states, from Received through Ignored and Failed; no order between them is
    /// enforced here.
    /// </summary>
    public const string Received = "Received";
    public const string Triaged = "Triaged";
    public const string Processed = "Processed";
    public const string Quarantined = "Quarantined";
    public const string Ignored = "Ignored";
    public const string Failed = "Failed";
}

public static class MailSenderSources
{
    /// <summary>
    /// A sender comes either from a member or from manual entry.
    /// </summary>
    public const string Member = "Member";
    public const string Manual = "Manual";
}

public static class SupplierDepartments
{
    /// <summary>
    /// Department values are written in plain ASCII, for example "Ogolny".
    /// </summary>
    public const string Techniczny = "Techniczny";
    public const string Handlowy = "Handlowy";
    public const string Ogolny = "Ogolny";
}

/// <summary>Źródło zasilenia bazy dostaw — mail albo panel.</summary>
public static class SupplySources
{
    /// <summary>
    /// The only two supply sources are mail and the panel.
    /// </summary>
    public const string Mail = "Mail";
    public const string Panel = "Panel";
}

public static class MeetingAliasSources
{
    /// <summary>
    /// An alias comes from the participant list or from the user.
    /// </summary>
    public const string Participants = "Participants";
    public const string User = "User";
}

/// <summary>Pole zmiany w kalendarzu (ScheduleChange.Field).</summary>
public static class ScheduleChangeFields
{
    /// <summary>
    /// Each value names the field or event a schedule change records; Created, Deleted and Reopened
    /// stand for events rather than fields.
    /// </summary>
    public const string PlannedStart = "PlannedStart";
    public const string PlannedEnd = "PlannedEnd";
    public const string Percent = "Percent";
    public const string Status = "Status";
    public const string Assignee = "Assignee";
    public const string Subcontractor = "Subcontractor";
    public const string Dependency = "Dependency";
    public const string Baseline = "Baseline";
    public const string Created = "Created";
    public const string Deleted = "Deleted";
    public const string Reopened = "Reopened";
    public const string Obstacle = "Obstacle";
    public const string Note = "Note";
    public const string Name = "Name";
    public const string Moved = "Moved";
    public const string Confirmed = "Confirmed";
    public const string ActualStart = "ActualStart";
    public const string ActualEnd = "ActualEnd";
    public const string Mode = "Mode";
}

/// <summary>Rodzaj wiersza dziennika alertów kalendarza (ScheduleAlert.Kind).</summary>
public static class ScheduleAlertKinds
{
    /// <summary>
    /// Several values, such as Digest, Subcontractor, Skrot and Report, appear again in
    /// ScheduleDigestKinds with the same text, so the two classes share those strings while each
    /// also has its own values.
    /// </summary>
    public const string Assigned = "Assigned";
    public const string Upcoming = "Upcoming";
    public const string Due = "Due";
    public const string Notice = "Notice";
    public const string Digest = "Digest";
    public const string Subcontractor = "Subcontractor";
    public const string Skrot = "Skrot";
    public const string Report = "Report";
    public const string ReviewReminder = "ReviewReminder";
    public const string ReviewSummary = "ReviewSummary";
}

public static class ScheduleDigestKinds
{
    /// <summary>
    /// Test, Reminder, AdminSummary and Result exist only here, not in ScheduleAlertKinds.
    /// </summary>
    public const string Digest = "Digest";
    public const string Subcontractor = "Subcontractor";
    public const string Test = "Test";
    public const string Skrot = "Skrot";
    public const string Report = "Report";
    public const string Reminder = "Reminder";
    public const string AdminSummary = "AdminSummary";
    public const string Result = "Result";
}

public static class ScheduleStatus
{
    /// <summary>
    /// Schedule status values are Polish words written without diacritics.
    /// </summary>
    public const string Aktywny = "Aktywny";
    public const string Archiwalny = "Archiwalny";
    public const string Uspiony = "Uspiony";
}

public static class SettlementStatus
{
    /// <summary>
    /// A settlement is either open or closed.
    /// </summary>
    public const string Otwarte = "Otwarte";
    public const string Zamkniete = "Zamkniete";
}

public static class TemplateFormats
{
    /// <summary>
    /// Adds Pdf to the two formats that DocumentTemplateFormats defines.
    /// </summary>
    public const string Docx = "Docx";
    public const string Xlsx = "Xlsx";
    public const string Pdf = "Pdf";
}

public static class FolderTemplateKinds
{
    /// <summary>
    /// Folder templates are either for a contract or for a subcontractor.
    /// </summary>
    public const string Kontrakt = "Kontrakt";
    public const string Podwykonawca = "Podwykonawca";
}

/// <summary>Źródło przypomnienia.</summary>
public static class ReminderSources
{
    /// <summary>
    /// Ten reminder sources; the values match the member names.
    /// </summary>
    public const string Mail = "Mail";
    public const string Chat = "Chat";
    public const string Panel = "Panel";
    public const string Timeline = "Timeline";
    public const string Letter = "Letter";
    public const string Commitment = "Commitment";
    public const string Expectation = "Expectation";
    public const string Schedule = "Schedule";
    public const string Telrito = "Telrito";
    public const string Meeting = "Meeting";
}

/// <summary>Źródła powiadomień.</summary>
public static class NotificationSources
{
    /// <summary>
    /// Unlike most classes here, these values are lowercase kebab-case, such as "task-assigned", so
    /// comparisons must use that exact form.
    /// </summary>
    public const string Reminder = "reminder";
    public const string TaskAssigned = "task-assigned";
    public const string TaskClosed = "task-closed";
    public const string MailReply = "mail-reply";
    public const string Assistant = "assistant";
}

public static class ReplyDraftStatus
{
    /// <summary>
    /// The same five states as AmendmentReviewStatus.
    /// </summary>
    public const string None = "None";
    public const string Queued = "Queued";
    public const string Running = "Running";
    public const string Ready = "Ready";
    public const string Failed = "Failed";
}

public static class LetterReplyKinds
{
    /// <summary>
    /// Five kinds of reply letter; the values match the member names.
    /// </summary>
    public const string Reply = "Reply";
    public const string TopicLetter = "TopicLetter";
    public const string MailReply = "MailReply";
    public const string ScheduleNotice = "ScheduleNotice";
    public const string ScheduleClaim = "ScheduleClaim";
}

/// <summary>Pochodzenie aneksu — wygenerowany albo z pliku.</summary>
public static class AmendmentOrigins
{
    /// <summary>
    /// An amendment is either generated or comes from a file.
    /// </summary>
    public const string Generated = "Generated";
    public const string File = "File";
}

/// <summary>Status wątku mailowego.</summary>
public static class MailThreadStatus
{
    /// <summary>
    /// A thread is Open, waiting on the user (AwaitingUser) or Closed.
    /// </summary>
    public const string Open = "Open";
    public const string AwaitingUser = "AwaitingUser";
    public const string Closed = "Closed";
}

public static class OutreachPurposes
{
    /// <summary>
    /// Three purposes for outgoing requests.
    /// </summary>
    public const string Docs = "Docs";
    public const string Clarify = "Clarify";
    public const string Offer = "Offer";
}

public static class OutreachStatus
{
    /// <summary>
    /// Completed, NoResponse and Cancelled read as end states and Open, Waiting, Replied and
    /// AwaitingUser as states in progress; this class does not enforce any transitions.
    /// </summary>
    public const string Open = "Open";
    public const string Waiting = "Waiting";
    public const string Replied = "Replied";
    public const string AwaitingUser = "AwaitingUser";
    public const string Completed = "Completed";
    public const string NoResponse = "NoResponse";
    public const string Cancelled = "Cancelled";
}

public static class ObstacleSources
{
    /// <summary>
    /// Five obstacle sources; Przeglad is a Polish word, the rest are English.
    /// </summary>
    public const string Quiz = "Quiz";
    public const string Przeglad = "Przeglad";
    public const string Panel = "Panel";
    public const string Mail = "Mail";
    public const string Engine = "Engine";
}

/// <summary>Stan wiadomości korespondencji wychodzącej.</summary>
public static class OutreachMessageStatus
{
    /// <summary>
    /// Received stands for an incoming message, next to the states of outgoing ones.
    /// </summary>
    public const string Draft = "Draft";
    public const string Approved = "Approved";
    public const string Sent = "Sent";
    public const string Failed = "Failed";
    public const string Bounced = "Bounced";
    public const string Received = "Received";
}

public static class Roles
{
    /// <summary>
    /// Only these two role values exist, and User.Role defaults to Pracownik.
    /// </summary>
    public const string Administrator = "Administrator";
    public const string Pracownik = "Pracownik";
}

public static class ReviewScopes
{
    /// <summary>
    /// A review covers either a whole contract or only the user's own items.
    /// </summary>
    public const string Kontrakt = "Kontrakt";
    public const string Moje = "Moje";
}

public static class ReviewStatus
{
    /// <summary>
    /// Four review states written in Polish without diacritics.
    /// </summary>
    public const string Otwarty = "Otwarty";
    public const string Zakonczony = "Zakonczony";
    public const string Porzucony = "Porzucony";
    public const string Zastapiony = "Zastapiony";
}

public static class ReviewChannels
{
    /// <summary>
    /// Four channels through which a review can arrive or be answered.
    /// </summary>
    public const string Panel = "Panel";
    public const string MailReply = "MailReply";
    public const string Subcontractor = "Subcontractor";
    public const string Mail = "Mail";
}
