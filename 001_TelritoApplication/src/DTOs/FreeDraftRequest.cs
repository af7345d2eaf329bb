/*
 * Request and response shapes for free-form and topic-based letter drafting, topic mail
 * candidates, scheduled reports, file packs, topic summaries and voice turns, plus static classes
 * of string constants used as exchanged values. Nearly all types are plain property bags with
 * defaults, so an omitted field arrives as an empty string, an empty list or a default object
 * rather than null. MailReplyStartRequest extends TopicLetterStartRequest and adds one field.
 * VoiceStreamEvent is the only type with logic: its factory methods fill Type together with the
 * fields that event kind carries.
 */
namespace Telrito.Application.DTOs;

/// <summary>
/// Tworzenie pisma poza procedurą — korespondencja wolna od tematów/wiadomości
/// (np. do podwykonawcy).
/// </summary>
public class FreeDraftRequest
{
    /// <summary>
    /// All three links are nullable, and the class itself requires neither any one of them nor any
    /// combination.
    /// </summary>
    public Guid? LetterId { get; set; }
    public Guid? MailMessageId { get; set; }
    public Guid? SubcontractorId { get; set; }
    /// <summary>
    /// Recipient and Instruction default to empty strings, so an omitted value reads as "" rather
    /// than null.
    /// </summary>
    public string Recipient { get; set; } = string.Empty;
    /// <summary>mail | letter</summary>
    public string Kind { get; set; } = "mail";
    /// <summary>"Email" lub inna forma pisma.</summary>
    public string Form { get; set; } = "Email";
    public string Instruction { get; set; } = string.Empty;

    /// <summary>
    /// The role and email are optional extras next to Recipient, which stays non-null.
    /// </summary>
    public string? RecipientRole { get; set; }
    public string? RecipientEmail { get; set; }

    /// <summary>Wyciąg wątku do odpowiedzi poza procedurą.</summary>
    public string? SourceText { get; set; }
    public string? SourceLabel { get; set; }

    /// <summary>Ton/stanowczość pisma.</summary>
    public int? Formality { get; set; }
    /// <summary>
    /// Firmness is nullable, and FirmnessIsGuess is a separate flag that defaults to false.
    /// </summary>
    public int? Firmness { get; set; }
    public bool FirmnessIsGuess { get; set; }
}

public class TopicLetterPointDto
{
    public string Title { get; set; } = string.Empty;
    /// <summary>"żądam" | "informuję"; null poza organizatorem (widnieje jako "—")</summary>
    public string? Demand { get; set; }
    /// <summary>
    /// Facts starts as an empty list, so callers can iterate it without a null check unless it is
    /// explicitly set to null.
    /// </summary>
    public List<TopicLetterFactDto> Facts { get; set; } = new();
}

public class TopicLetterFactDto
{
    /// <summary>
    /// EntryId is nullable, so a fact can exist without pointing at an entry.
    /// </summary>
    public Guid? EntryId { get; set; }
    public string Summary { get; set; } = string.Empty;
    public DateTime? Date { get; set; }
    public string? Who { get; set; }
    public string? Quote { get; set; }
    public string? Response { get; set; }
}

public class TopicLetterPlanUpdateRequest
{
    /// <summary>
    /// Plan is created with new(), so a body without Plan yields a default plan object instead of
    /// null.
    /// </summary>
    public TopicLetterPlanDto Plan { get; set; } = new();
}

public class TopicLetterDraftRequest
{
    /// <summary>
    /// Dowolna instrukcja organizatora — akcent redakcyjny.
    /// </summary>
    public string? Instruction { get; set; }
}

public class TopicLetterDraftUpdateRequest
{
    public string DraftText { get; set; } = string.Empty;
}

public class TopicLetterStartRequest
{
    /// <summary>
    /// Forma (kod lub instrukcja organizatora).
    /// </summary>
    public string? Form { get; set; }
    /// <summary>
    /// Nothing in the type checks that PeriodFrom precedes PeriodTo or that both are given
    /// together.
    /// </summary>
    public int? Formality { get; set; }
    public int? Firmness { get; set; }
    public DateOnly? PeriodFrom { get; set; }
    public DateOnly? PeriodTo { get; set; }
    /// <summary>
    /// Świadome odświeżenie faktów i morfologii.
    /// </summary>
    public bool Replan { get; set; }
}

/// <summary>
/// Carries every start option of TopicLetterStartRequest, including Replan and the period bounds,
/// and adds a free-text Instruction.
/// </summary>
public class MailReplyStartRequest : TopicLetterStartRequest
{
    public string? Instruction { get; set; }
}

/// <summary>
/// Mailowa korespondencja tematu: propozycje i wiadomości.
/// </summary>
public class TopicCandidatesDto
{
    public List<TopicCandidateProposalDto> Proposals { get; set; } = new();
    public List<TopicCandidateMessageDto> Messages { get; set; } = new();
}

/// <summary>
/// Robocza propozycja porządku chronologicznego.
/// </summary>
public class TopicCandidateProposalDto
{
    public Guid MessageId { get; set; }
    /// <summary>
    /// No is an int set independently of OccurredAt, so the type itself does not tie the numbering
    /// to the dates.
    /// </summary>
    public int No { get; set; }
    public DateTime OccurredAt { get; set; }
    public string FromEmail { get; set; } = string.Empty;
    public string FromName { get; set; } = string.Empty;
    public List<string> To { get; set; } = new();
    public string Subject { get; set; } = string.Empty;
    public string? Quote { get; set; }
    public string? Detail { get; set; }
    /// <summary>
    /// QuoteVerified defaults to false and is independent of whether Quote is set.
    /// </summary>
    public bool QuoteVerified { get; set; }
}

public class TopicCandidateMessageDto
{
    public Guid Id { get; set; }
    public DateTime OccurredAt { get; set; }
    public string Direction { get; set; } = string.Empty;
    public string FromEmail { get; set; } = string.Empty;
    public string FromName { get; set; } = string.Empty;
    public List<string> To { get; set; } = new();
    public string Subject { get; set; } = string.Empty;
    public string? FromParty { get; set; }
    /// <summary>
    /// IsExternal and AwaitingDecision are separate flags, and Placement defaults to "nigdzie", the
    /// last value listed in its comment.
    /// </summary>
    public bool IsExternal { get; set; }
    /// <summary>UI: nowa obca wiadomość czekająca na decyzję.</summary>
    public bool AwaitingDecision { get; set; }
    /// <summary>wykaz | teraz | wiec | pozniej | nigdzie</summary>
    public string Placement { get; set; } = "nigdzie";
    public List<string> Topics { get; set; } = new();
}

public class TopicEntryUpdateRequest
{
    /// <summary>klient | projektant | inny | organizator</summary>
    public string? Role { get; set; }
    /// <summary>rola | reakcja | nie_wiem | nieustalone</summary>
    public string? ReasonKind { get; set; }
    public string? Summary { get; set; }
}

public class TopicScheduleReportRequest
{
    public string Recurrence { get; set; } = "Weekly";
    /// <summary>
    /// Recipients starts empty, and nothing here requires at least one address.
    /// </summary>
    public List<string> Recipients { get; set; } = new();
    public int Weekday { get; set; } = 5; // piątek
    /// <summary>
    /// Neither Hour nor Weekday is range-checked here; the defaults are 8 and 5.
    /// </summary>
    public int Hour { get; set; } = 8;
    /// <summary>Do raportu dokładane paczki.</summary>
    public bool Pack { get; set; }
}

public class TopicPackManifestDto
{
    /// <summary>md | zip</summary>
    public string Format { get; set; } = string.Empty;
    public List<TopicPackFileDto> Files { get; set; } = new();
    /// <summary>
    /// FileCount and TotalBytes are stored values, and nothing in the type derives them from Files.
    /// </summary>
    public int FileCount { get; set; }
    public long TotalBytes { get; set; }
    /// <summary>Źródła bez pliku.</summary>
    public List<string> Missing { get; set; } = new();
    public bool Zipped { get; set; }
    /// <summary>
    /// The limit fields are plain values carried next to Zipped and TooLargeForMail; nothing here
    /// computes the flags from them.
    /// </summary>
    public bool TooLargeForMail { get; set; }
    public int ZipThresholdFiles { get; set; }
    public int ZipThresholdMb { get; set; }
    public int MaxMailMb { get; set; }
}

public class TopicPackFileDto
{
    public string Name { get; set; } = string.Empty;
    public string Kind { get; set; } = string.Empty;
    public long Size { get; set; }
}

public class TopicSummaryDto
{
    public string? Text { get; set; }
    public DateTime? At { get; set; }
    /// <summary>Liczba pozycji aktu w chwili generowania.</summary>
    public int EntryCount { get; set; }
    public bool IsAi { get; set; }
    /// <summary>
    /// IsStale is a stored flag, and the type does not compare EntryCount with CurrentEntryCount to
    /// set it.
    /// </summary>
    public bool IsStale { get; set; }
    /// <summary>Streszczenie jeszcze w przygotowaniu.</summary>
    public bool Pending { get; set; }
    /// <summary>Aktualna liczba pozycji aktu.</summary>
    public int CurrentEntryCount { get; set; }
    /// <summary>
    /// Icon defaults to "folder".
    /// </summary>
    public string Icon { get; set; } = "folder";
}

public static class ChatContexts
{
    /// <summary>
    /// The values are lowercase strings, distinct from the names of the constants.
    /// </summary>
    public const string Plan = "plan";
    public const string Draft = "draft";
}

public static class ChatStages
{
    /// <summary>
    /// The exchanged values are Polish words, while the constant names are English.
    /// </summary>
    public const string Fast = "szybka";
    public const string Checked = "sprawdzona";
}

public static class LoginModes
{
    public const string Password = "password";
    public const string Code = "code";
}

public static class ProjectChatKinds
{
    public const string Answer = "answer";
    public const string Commands = "commands";
}

public static class TodoGroups
{
    public const string Personal = "Personal";
    public const string Agreement = "Agreement";
    public const string Correspondence = "Correspondence";
    public const string Cards = "Cards";
    public const string Orders = "Orders";
    public const string Settlements = "Settlements";
    public const string Schedule = "Schedule";
}

public static class TodoKinds
{
    public const string Reminder = "Reminder";
    public const string Letter = "Letter";
    public const string Timeline = "Timeline";
    public const string Card = "Card";
    public const string Order = "Order";
    public const string Settlement = "Settlement";
    public const string Schedule = "Schedule";
    public const string Message = "Message";
}

/// <summary>
/// Odpowiedź na turę głosową: transkrypcja, odpowiedź rozmowy i nagranie.
/// </summary>
public class VoiceTurnResponse
{
    public string Transcript { get; set; } = string.Empty;
    public string Spoken { get; set; } = string.Empty;
    public ProjectChatResponse? Chat { get; set; }
    public string? AudioBase64 { get; set; }
    /// <summary>
    /// AudioMime defaults to "audio/wav" even when AudioBase64 is null.
    /// </summary>
    public string AudioMime { get; set; } = "audio/wav";
    public string? Error { get; set; }
    /// <summary>
    /// The three timings default to 0, so a stage that did not run reads as 0.
    /// </summary>
    public int SttMs { get; set; }
    public int ChatMs { get; set; }
    public int TtsMs { get; set; }
}

public class VoiceTranscriptResponse
{
    public string Transcript { get; set; } = string.Empty;
    public string? Error { get; set; }
    public int SttMs { get; set; }
}

/// <summary>
/// A positional record, so two instances are equal when all five values match.
/// </summary>
public sealed record OpenDraftInfo(Guid ReplyId, string Kind, Guid? TopicId, Guid? LetterId, string Form);
/// <summary>
/// Zdarzenie strumienia tury głosowej: "audio" niesie segment base64 równolegle z tekstem.
/// </summary>
public class VoiceStreamEvent
{
    /// <summary>
    /// The factories set "text", "audio" or "error"; an event built directly keeps the empty
    /// default.
    /// </summary>
    public string Type { get; set; } = string.Empty; // text | audio | error
    public string? Text { get; set; }
    /// <summary>
    /// Only Audio sets Index, and other events keep 0.
    /// </summary>
    public int Index { get; set; }
    public string? AudioBase64 { get; set; }
    public ProjectChatResponse? Chat { get; set; }
    public string? Spoken { get; set; }
    public string? Error { get; set; }
    public int ChatMs { get; set; }
    public int TtsMs { get; set; }
    public int FirstAudioMs { get; set; }

    /// <summary>
    /// Only Type and Text are set here, so Index stays 0 and the audio, chat and timing fields stay
    /// at their defaults.
    /// </summary>
    public static VoiceStreamEvent TextDelta(string text) => new() { Type = "text", Text = text };
    /// <summary>
    /// Audio carries the segment text together with its base64 data and position; Chat and Spoken
    /// stay null.
    /// </summary>
    public static VoiceStreamEvent Audio(int index, string text, string base64) => new()
    {
        Type = "audio", Index = index, Text = text, AudioBase64 = base64,
    };
    /// <summary>
    /// Fail sets only Type and Error, leaving Text null.
    /// </summary>
    public static VoiceStreamEvent Fail(string error) => new() { Type = "error", Error = error };
}

public class VoiceSayRequest
{
    public string Text { get; set; } = string.Empty;
}

public static class VariantSearchStatus
{
    /// <summary>
    /// The four statuses are lowercase strings; nothing here constrains which transitions between
    /// them are allowed.
    /// </summary>
    public const string Running = "running";
    public const string Done = "done";
    public const string Failed = "failed";
    public const string Cancelled = "cancelled";
}
