/*
 * Describes a user's reminder or task tied to a contract, plus the string codes for how it closes,
 * snooze presets, status and recurrence. A Reminder carries its due time in UTC, optional series
 * data for repeats, and many optional links to the mail, letter, file, schedule or meeting item it
 * relates to. Open state comes only from Status, while ReminderRecurrence.Next computes the
 * following due time for a repeating reminder.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Przypomnienie terminu / zadanie użytkownika.
/// </summary>
public class Reminder
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    public Guid UserId { get; set; }
    public User User { get; set; } = null!;
    public string Title { get; set; } = string.Empty;
    public string? Body { get; set; }
    /// <summary>
    /// DueAtUtc has no default, so an unset value is DateTime.MinValue.
    /// </summary>
    public DateTime DueAtUtc { get; set; }
    /// <summary>null = jednorazowe; Daily/Weekly/Monthly = cykl (ReminderRecurrence).</summary>
    public string? Recurrence { get; set; }
    /// <summary>null = samodzielne; powtórzenia współdzielą SeriesId.</summary>
    public Guid? SeriesId { get; set; }
    public int? SeriesNo { get; set; }
    public int? SeriesCount { get; set; }
    public Guid? MailMessageId { get; set; }
    public Guid? LetterId { get; set; }
    public Guid? RequestId { get; set; }
    public string? SourceKey { get; set; }
    public Guid? FileId { get; set; }
    public Guid? IssueId { get; set; }
    public string? TimelineKey { get; set; }
    public string? AliasToken { get; set; }
    public string? NotifyMessageId { get; set; }
    public string? ActionJson { get; set; }
    public Guid? ScheduleTaskId { get; set; }
    public string? ScheduleAlertKind { get; set; }
    public string? ScheduleKey { get; set; }
    public Guid? MeetingItemId { get; set; }
    public DateTime? SentAt { get; set; }
    /// <summary>Zadanie wykonane.</summary>
    public DateTime? DoneAt { get; set; }
    public DateTime? ClosedAt { get; set; }
    public Guid? ClosedByUserId { get; set; }
    /// <summary>Skąd zamknięcie (ReminderCloseVia).</summary>
    public string? ClosedVia { get; set; }
    public DateTime? OwnerNotifiedAt { get; set; }
    public string? ActionToken { get; set; }
    /// <summary>
    /// IsDelegated compares this with UserId: null or equal means not delegated, and any other id
    /// means delegated.
    /// </summary>
    public Guid? CreatedByUserId { get; set; }
    public string Source { get; set; } = "Mail";
    /// <summary>
    /// Starts as Pending, the only status IsOpen treats as open; Sent, Done and Cancelled all count
    /// as closed.
    /// </summary>
    public string Status { get; set; } = ReminderStatus.Pending;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>Zadanie czeka na wykonanie.</summary>
    public bool IsOpen => Status == ReminderStatus.Pending;

    /// <summary>Delegowane: utworzone przez innego użytkownika niż właściciel.</summary>
    public bool IsDelegated => CreatedByUserId != null && CreatedByUserId != UserId;
}

public static class ReminderCloseVia
{
    public const string Mail = "Mail";
    public const string Panel = "Panel";
    public const string Reply = "Reply";
    public const string Rule = "Rule";
    public const string Note = "Note";

    /// <summary>
    /// Maps four of the five codes; Note, null and any unknown code give an empty string.
    /// </summary>
    public static string Label(string? via) => via switch
    {
        Mail => "z maila",
        Reply => "odpowiedzią na maila",
        Panel => "w panelu",
        Rule => "przez regułę pisma",
        _ => string.Empty
    };
}

public static class ReminderSnooze
{
    /// <summary>
    /// Preset codes mix forms: "30m" and "1h" are duration codes, while "jutro" and "tydzien" are
    /// Polish words. This class holds only the codes and their labels.
    /// </summary>
    public const string Minutes30 = "30m";
    public const string Hour = "1h";
    public const string Tomorrow = "jutro";
    public const string Week = "tydzien";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Minutes30] = "za 30 minut",
            [Hour] = "za godzinę",
            [Tomorrow] = "jutro rano",
            [Week] = "za tydzień"
        };

    public static bool IsValid(string? preset) => preset is not null && Labels.ContainsKey(preset);
    public static string Label(string? preset) =>
        preset is not null && Labels.TryGetValue(preset, out var l) ? l : preset ?? string.Empty;
}

public static class ReminderStatus
{
    public const string Pending = "Pending";
    public const string Sent = "Sent";
    public const string Done = "Done";
    public const string Cancelled = "Cancelled";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Pending] = "czeka",
            [Sent] = "wysłane",
            [Done] = "zrobione",
            [Cancelled] = "odwołane"
        };

    /// <summary>
    /// Null falls back to "-" here, not to an empty string as in ReminderSnooze.Label; unknown
    /// codes are echoed back unchanged.
    /// </summary>
    public static string Label(string? status) =>
        status is not null && Labels.TryGetValue(status, out var l) ? l : status ?? "-";
}

/// <summary>Cykl powtarzania przypomnienia.</summary>
public static class ReminderRecurrence
{
    public const string Daily = "Daily";
    public const string Weekly = "Weekly";
    public const string Monthly = "Monthly";

    public static bool IsValid(string? value) => value == Daily || value == Weekly || value == Monthly;

    /// <summary>
    /// Daily and Weekly add 1 and 7 days. Monthly uses AddMonths, which clamps to the month's end:
    /// from 31 Jan it gives 28 or 29 Feb, and calling Next again on that result gives 28 or 29 Mar,
    /// not 31 Mar. A null or unknown recurrence returns null, meaning there is no next occurrence.
    /// </summary>
    public static DateTime? Next(string? recurrence, DateTime from) => recurrence switch
    {
        Daily => from.AddDays(1),
        Weekly => from.AddDays(7),
        Monthly => from.AddMonths(1),
        _ => null
    };
}
