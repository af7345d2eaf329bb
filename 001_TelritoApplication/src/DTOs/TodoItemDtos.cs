/*
 * Data shapes for the to-do features: a row on the personal board, the people who can be picked, a
 * delegated board that nests people and each person's items, and the request bodies for creating,
 * snoozing and marking a timeline date done. None of these classes has logic. Every value comes
 * from whoever builds or sends the object, and a field that is not filled keeps the default from
 * its initializer. Counts on the board and on each person are plain integers placed beside the
 * lists they describe, so the code that builds them must keep the two in step.
 */
using Telrito.Domain.Entities;

namespace Telrito.Application.DTOs;

/// <summary>
/// One to-do row as shown on the personal board; a new row is a personal reminder of normal
/// priority.
/// </summary>
public class TodoItemDto
{
    public string Key { get; set; } = string.Empty;
    public string Kind { get; set; } = TodoKinds.Reminder;
    public string Group { get; set; } = TodoGroups.Personal;
    public Guid ContractId { get; set; }
    public string ContractName { get; set; } = string.Empty;
    public string? Detail { get; set; }
    /// <summary>
    /// DueDate is required but DueTime is nullable, so a row can be due on a day with no hour set.
    /// </summary>
    public DateOnly DueDate { get; set; }
    public TimeOnly? DueTime { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Origin { get; set; } = string.Empty;
    public string? Url { get; set; }
    /// <summary>
    /// Overdue and DaysLeft are stored values, not computed from DueDate here, so they stay as they
    /// were when the row was built even if the day changes.
    /// </summary>
    public bool Overdue { get; set; }
    public int DaysLeft { get; set; }
    public int Priority { get; set; } = TodoPriorities.Normal;
    public string PriorityLabel { get; set; } = "zwykłe";
    public string? Reason { get; set; }
    public bool AiRanked { get; set; }
    public string? Obligor { get; set; }
    public bool CanComplete { get; set; }
    public bool CanSnooze { get; set; }
    /// <summary>
    /// ReminderId, TimelineKey and Recurrence are all optional, so a consumer must handle rows
    /// where none of them is set.
    /// </summary>
    public Guid? ReminderId { get; set; }
    public string? TimelineKey { get; set; }
    public string? Recurrence { get; set; }
    public string? Status { get; set; }
    /// <summary>
    /// SeriesNo and SeriesCount are nullable, but SeriesLeft is a plain int, so a row outside any
    /// series reads as zero left rather than null.
    /// </summary>
    public int? SeriesNo { get; set; }
    public int? SeriesCount { get; set; }
    public int SeriesLeft { get; set; }
    public string? AssignedBy { get; set; }
}

public class TodoPersonDto
{
    public Guid UserId { get; set; }
    public string FullName { get; set; } = string.Empty;
    public string? Email { get; set; }
    public bool IsMe { get; set; }
}

public class TodoDelegatedBoardDto
{
    public Guid? ContractId { get; set; }
    public string? ContractName { get; set; }
    public bool IncludeClosed { get; set; }
    /// <summary>
    /// Open, Overdue, DoneRecently and CancelledRecently are independent integers; nothing here
    /// keeps them equal to the totals over People.
    /// </summary>
    public int Open { get; set; }
    public int Overdue { get; set; }
    public int DoneRecently { get; set; }
    public int CancelledRecently { get; set; }
    public List<TodoDelegatedPersonDto> People { get; set; } = [];
}

public class TodoDelegatedPersonDto
{
    public Guid UserId { get; set; }
    public string FullName { get; set; } = string.Empty;
    public string? Email { get; set; }
    public int Open { get; set; }
    public int Overdue { get; set; }
    public int Done { get; set; }
    public int Cancelled { get; set; }
    public List<TodoDelegatedItemDto> Items { get; set; } = [];
}

public class TodoDelegatedItemDto
{
    public Guid ReminderId { get; set; }
    public Guid ContractId { get; set; }
    public string ContractName { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string? Detail { get; set; }
    public DateOnly DueDate { get; set; }
    public TimeOnly? DueTime { get; set; }
    public bool Overdue { get; set; }
    public int DaysLeft { get; set; }
    /// <summary>
    /// IsClosed is stored separately from the nullable ClosedAt, ClosedBy and ClosedVia, so a
    /// closed item may still have any of those three empty.
    /// </summary>
    public bool IsClosed { get; set; }
    public DateTime? ClosedAt { get; set; }
    public string? ClosedBy { get; set; }
    public string? ClosedVia { get; set; }
    public DateTime CreatedAt { get; set; }
    public string? Recurrence { get; set; }
    public int? SeriesNo { get; set; }
    public int? SeriesCount { get; set; }
    public int SeriesLeft { get; set; }
    /// <summary>
    /// Status and StatusLabel default to empty strings rather than null, so a consumer never has to
    /// check them for null.
    /// </summary>
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
}

// ─── Nowe zadanie ───────────────────────────────────────────────────────────

public class TodoCreateRequest
{
    public Guid ContractId { get; set; }
    /// <summary>
    /// A null AssigneeUserId is allowed, so a request can leave the assignee out entirely.
    /// </summary>
    public Guid? AssigneeUserId { get; set; }
    public string Title { get; set; } = string.Empty;
    public string? Body { get; set; }
    /// <summary>
    /// When is free text, while Date and Time are optional typed values; any mix of the three can
    /// arrive, including all null.
    /// </summary>
    public string? When { get; set; }
    public DateOnly? Date { get; set; }
    public TimeOnly? Time { get; set; }
}

public class TodoSnoozeRequest
{
    public string? When { get; set; }
    public DateOnly? Date { get; set; }
    public TimeOnly? Time { get; set; }
}

/// <summary>Oznaczenie terminu z osi czasu jako wykonanego, z kalendarza.</summary>
public class TodoTimelineDoneRequest
{
    public Guid ContractId { get; set; }
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public DateOnly DueDate { get; set; }
}

/// <summary>Przypomnienie otwarte tokenem z linku.</summary>
public class ReminderLinkDto
{
}

/// <summary>Akcja wybrana dla przypomnienia otwartego z linku.</summary>
public class ReminderLinkActionRequest
{
}
