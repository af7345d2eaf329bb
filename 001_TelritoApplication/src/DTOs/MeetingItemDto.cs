/*
 * Flat read model of one meeting register item. It holds the text and quote, owner and assignee,
 * due date, status and bucket, each with a display label string, plus mention counts and history
 * lines. All members are plain settable properties, and nothing here is computed.
 */
namespace Telrito.Application.DTOs;

public class MeetingItemDto
{
    public Guid Id { get; set; }
    public Guid NoteId { get; set; }
    public int Ordinal { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string KindLabel { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
    public string? Quote { get; set; }
    public bool QuoteVerified { get; set; }
    public string OwnerParty { get; set; } = string.Empty;
    public string OwnerLabel { get; set; } = string.Empty;
    public string? OwnerPersonName { get; set; }
    public DateOnly? DueOn { get; set; }
    /// <summary>
    /// Stored flag, not derived from DueOn here; whoever fills the object decides its value.
    /// </summary>
    public bool Overdue { get; set; }
    public Guid? AssigneeUserId { get; set; }
    public string? AssigneeName { get; set; }
    public Guid? ReminderId { get; set; }
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    public DateTime? ClosedAt { get; set; }
    public string Bucket { get; set; } = string.Empty;
    public string BucketLabel { get; set; } = string.Empty;
    public List<string> Obligors { get; set; } = new();
    public string? ObligeeParty { get; set; }
    public string? ObligeeName { get; set; }
    /// <summary>
    /// Nullable text kept alongside the typed DueOn, so the two are set independently and may
    /// disagree.
    /// </summary>
    public string? DueRaw { get; set; }
    public string DueKind { get; set; } = string.Empty;
    public string DueKindLabel { get; set; } = string.Empty;
    public Guid? ProposedAssigneeUserId { get; set; }
    public string? ProposedAssigneeName { get; set; }
    public int MentionCount { get; set; }
    public int PostponedCount { get; set; }
    public DateOnly? LastMentionedOn { get; set; }
    public string? StatusRaw { get; set; }
    public bool ConcernsUsByUser { get; set; }
    public List<string> Reasons { get; set; } = new();
    public string? Excerpt { get; set; }
    public string? DueChain { get; set; }
    public string? ChangesSinceLast { get; set; }
    public List<string> HistoryLines { get; set; } = new();
    /// <summary>
    /// Date-only counterpart to ClosedAt; nothing in this class keeps the two in step.
    /// </summary>
    public DateOnly? ClosedOn { get; set; }
    public string? Summary { get; set; }
}
