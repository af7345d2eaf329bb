/*
 * Models the letter assistant's session for replying to another party's letter, the status, stance
 * and tone vocabularies it uses, and the chat turns recorded against a letter. A new LetterReply
 * starts in ReplyStatus.Ustalenia with an empty JSON plan object, an empty version array and
 * DraftStatus "None". It also holds fields for draft text, warnings, a final file and acceptance
 * data. ReplyStatus lists Ustalenia, Szkic and Zaakceptowana. LetterId is nullable, so a session
 * can exist with only MailMessageId set. Each vocabulary pairs its constants with a Labels map and
 * an IsValid that rejects null and unknown keys.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Asystent pisma - sesja odpowiedzi na CUDZE pismo. Rekord
/// startu działa bez modułu pism (MailMessageId).
/// </summary>
public class LetterReply
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid? LetterId { get; set; }
    public ContractLetter? Letter { get; set; }
    /// <summary>Do szybkich list bez sprzęgania z pismem.</summary>
    public Guid ContractId { get; set; }
    public Guid? TopicId { get; set; }
    public Guid? ScheduleId { get; set; }
    public Guid? MailMessageId { get; set; }
    // Kind = Reply na razie.
    public string Kind { get; set; } = "Reply";
    public string Status { get; set; } = ReplyStatus.Ustalenia;
    /// <summary>
    /// PlanJson starts as "{}" and DraftVersionsJson as "[]", so a fresh record parses as valid
    /// JSON, whereas DraftWarningsJson may be null.
    /// </summary>
    public string PlanJson { get; set; } = "{}";
    public string? DraftText { get; set; }
    public string DraftVersionsJson { get; set; } = "[]";
    public string DraftStatus { get; set; } = "None";
    /// <summary>Faza celu (LetterReplyRunner.PhaseLabels).</summary>
    public string? Stage { get; set; }
    public string? Error { get; set; }
    public string? DraftWarningsJson { get; set; }
    public Guid? FinalFileId { get; set; }
    public ProjectFile? FinalFile { get; set; }
    /// <summary>
    /// FinalFileId has a ProjectFile navigation, while ResultLetterId is a bare id with no
    /// navigation property declared.
    /// </summary>
    public Guid? ResultLetterId { get; set; }
    public DateTime? AcceptedAt { get; set; }
    public Guid? AcceptedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

public static class ReplyStatus
{
    public const string Ustalenia = "Ustalenia";
    public const string Szkic = "Szkic";
    public const string Zaakceptowana = "Zaakceptowana";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Ustalenia] = "Ustalenia",
            [Szkic] = "Szkic",
            [Zaakceptowana] = "Zaakceptowana",
        };

    public static bool IsValid(string s) => s is not null && Labels.ContainsKey(s);
}

public static class ReplyStances
{
    public const string Uznajemy = "Uznajemy";
    public const string Odrzucamy = "Odrzucamy";
    public const string Czesciowo = "Czesciowo";
    public const string ZadamyWyjasnien = "ZadamyWyjasnien";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Uznajemy] = "Uznajemy",
            [Odrzucamy] = "Odrzucamy",
            [Czesciowo] = "Uznajemy częściowo",
            [ZadamyWyjasnien] = "Żądamy wyjaśnień",
        };

    public static bool IsValid(string s) => s is not null && Labels.ContainsKey(s);
    /// <summary>
    /// Null or unknown stances display as "-"; ReplyStatus and ReplyTones offer no Label method.
    /// </summary>
    public static string Label(string? s) => s is null || !Labels.TryGetValue(s, out var l) ? "-" : l;
}

public static class ReplyTones
{
    public const string Rzeczowy = "Rzeczowy";
    public const string Stanowczy = "Stanowczy";
    public const string Ugodowy = "Ugodowy";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Rzeczowy] = "Rzeczowy",
            [Stanowczy] = "Stanowczy",
            [Ugodowy] = "Ugodowy",
        };

    /// <summary>
    /// The comparison is ordinal, so IsValid("rzeczowy") is false.
    /// </summary>
    public static bool IsValid(string t) => t is not null && Labels.ContainsKey(t);
}

/// <summary>Turn czatu pisma: czytanie (rola user/assistant) i pisanie (proposals).</summary>
public class LetterChatMessage
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid LetterId { get; set; }
    public ContractLetter? Letter { get; set; }
    public Guid ContractId { get; set; }
    public Guid? UserId { get; set; }
    // user | assistant
    public string Role { get; set; } = "user";
    public string Content { get; set; } = string.Empty;
    public bool PlanChanged { get; set; }

    // Pisanie:
    public string? ProposalsJson { get; set; }
    public DateTime? ProposalsAppliedAt { get; set; }

    // Asystent redakcyjny - propozycje w trakcie pisania
    // odpowiedzi, kotwiczone do tekstu szkicu.
    public string? DraftEditsJson { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
