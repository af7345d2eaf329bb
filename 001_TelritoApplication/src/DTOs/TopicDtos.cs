/*
 * Shapes for contract topics: a tree of topic nodes with counts and collection settings, the
 * findings and entries filed under a topic, and the page that lists a topic's entries along with
 * permissions, totals and breakdowns. The request types create, rename, move, collect, archive,
 * attach, send and backfill. The tree arrives as one flat Nodes list, and each node carries a
 * nullable ParentId and a Depth instead of a child list. Only the defaults from initializers
 * apply.
 */
namespace Telrito.Application.DTOs;

public class TopicTreeDto
{
    public Guid ContractId { get; set; }
    public string ContractName { get; set; } = string.Empty;
    public List<TopicNodeDto> Nodes { get; set; } = [];
    public bool CanEdit { get; set; }
}

public class TopicNodeDto
{
    public Guid Id { get; set; }
    public Guid? ParentId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Path { get; set; } = string.Empty;
    /// <summary>
    /// Icon defaults to "folder", the same default as TopicEntriesDto.Icon.
    /// </summary>
    public string Icon { get; set; } = "folder";
    public int Depth { get; set; }
    /// <summary>
    /// Count, BranchCount, EntryCount and BranchEntryCount are four separate ints, all filled
    /// independently by the code that builds the node.
    /// </summary>
    public int Count { get; set; }
    public int BranchCount { get; set; }
    public DateOnly? FirstSeenAt { get; set; }
    public DateOnly? LastSeenAt { get; set; }
    public bool IsCollecting { get; set; }
    public string? Definition { get; set; }
    public int EntryCount { get; set; }
    public int BranchEntryCount { get; set; }
    public DateTime? ClosedAt { get; set; }
    public string? CollectPartyRole { get; set; }
    public string? Summary { get; set; }
    public DateTime? LastEntryAt { get; set; }
    public int UnansweredCount { get; set; }
}

public class TopicFindingDto
{
    public Guid Id { get; set; }
    public Guid TopicId { get; set; }
    public string TopicName { get; set; } = string.Empty;
    public string TopicPath { get; set; } = string.Empty;
    public string Note { get; set; } = string.Empty;
    public DateOnly? DocDate { get; set; }
    public string? Excerpt { get; set; }
    public string? PartyName { get; set; }
    public Guid? FileId { get; set; }
    public string? FileName { get; set; }
}

public class TopicCreateRequest
{
    /// <summary>
    /// ParentId is optional when creating a topic.
    /// </summary>
    public Guid? ParentId { get; set; }
    public string Name { get; set; } = string.Empty;
}

public class TopicUpdateRequest
{
    /// <summary>
    /// Name and ParentId are nullable, and a null ParentId cannot say root on its own, so
    /// MoveToRoot is the explicit flag for that move.
    /// </summary>
    public string? Name { get; set; }
    public Guid? ParentId { get; set; }
    public bool MoveToRoot { get; set; }
}

public class TopicFindingCreateRequest
{
    public string Note { get; set; } = string.Empty;
    public DateOnly? DocDate { get; set; }
    public string? PartyName { get; set; }
    public string? Excerpt { get; set; }
}

public class TopicFindingUpdateRequest
{
    /// <summary>
    /// Note defaults to an empty string, never null.
    /// </summary>
    public string Note { get; set; } = string.Empty;
}

public class TopicCollectRequest
{
    public bool IsCollecting { get; set; }
    public string? Definition { get; set; }
    /// <summary>
    /// CollectSince and CollectPartyRole are both optional alongside the IsCollecting switch.
    /// </summary>
    public DateOnly? CollectSince { get; set; }
    public string? CollectPartyRole { get; set; }
}

public class TopicEntryDto
{
    public Guid Id { get; set; }
    public Guid TopicId { get; set; }
    public string TopicName { get; set; } = string.Empty;
    public string TopicPath { get; set; } = string.Empty;
    public Guid? MailMessageId { get; set; }
    public Guid? LetterId { get; set; }
    public Guid? FileId { get; set; }
    public string Role { get; set; } = string.Empty;
    public string RoleLabel { get; set; } = string.Empty;
    public List<string> To { get; set; } = [];
    public string Subject { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public DateTime OccurredAt { get; set; }
    public string Confidence { get; set; } = string.Empty;
    public string Source { get; set; } = string.Empty;
    public string? FromEmail { get; set; }
    public string? ForwardedBy { get; set; }
    public string Status { get; set; } = string.Empty;
    public string? Quote { get; set; }
    public string? ReasonKind { get; set; }
    public bool HasRaw { get; set; }
    public bool HasPdf { get; set; }
    public string? FromParty { get; set; }
    public string? ForwardedByName { get; set; }
    /// <summary>
    /// ReplyToEntryId and UnansweredDays are both nullable, so an entry may carry neither.
    /// </summary>
    public Guid? ReplyToEntryId { get; set; }
    public int? UnansweredDays { get; set; }
    public bool IsOurs { get; set; }
    public string Direction { get; set; } = string.Empty;
    public string FromName { get; set; } = string.Empty;
    public List<string> ToNames { get; set; } = [];
}

public class TopicEntriesDto
{
    public Guid TopicId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Path { get; set; } = string.Empty;
    public string Icon { get; set; } = "folder";
    public bool IsCollecting { get; set; }
    public string? Definition { get; set; }
    public DateOnly? CollectSince { get; set; }
    public string? CollectPartyRole { get; set; }
    /// <summary>
    /// Total is a separate int and is not kept equal to the number of Entries here.
    /// </summary>
    public int Total { get; set; }

    public bool CanSendExternal { get; set; }
    public bool CanRequest { get; set; }
    public bool CanArchive { get; set; }
    public int ArchivedCount { get; set; }

    public DateTime? ClosedAt { get; set; }

    public bool HasChildren { get; set; }
    public DateTime? FirstEntryAt { get; set; }
    public DateTime? LastEntryAt { get; set; }
    public int UnansweredCount { get; set; }
    public int LongestUnansweredDays { get; set; }
    public string? PartyName { get; set; }
    public TopicSummaryDto? Summary { get; set; }
    public int PendingProposals { get; set; }
    public int DispatchCount { get; set; }
    public DateTime? LastCheckedAt { get; set; }
    public int CheckedCount { get; set; }
    public string? ContractAddress { get; set; }

    public Dictionary<string, int> ByRole { get; set; } = [];
    public Dictionary<string, int> ByReason { get; set; } = [];
    public List<TopicEntryDto> Entries { get; set; } = [];
    public string PackFormat { get; set; } = string.Empty;
    /// <summary>
    /// PartyLabel defaults to "strona" when the builder does not set it.
    /// </summary>
    public string PartyLabel { get; set; } = "strona";
}

public class TopicEntriesArchiveRequest
{
    /// <summary>
    /// Branch defaults to true while All defaults to false, so a request that sends only EntryIds
    /// still carries Branch set to true.
    /// </summary>
    public bool Branch { get; set; } = true;
    public bool All { get; set; }
    public List<Guid> EntryIds { get; set; } = [];
}

public class TopicEntryAttachRequest
{
    /// <summary>
    /// Both source ids are optional, and nothing here requires exactly one of them to be set.
    /// </summary>
    public Guid? MailMessageId { get; set; }
    public Guid? LetterId { get; set; }
    public string? Role { get; set; }
    public string? Summary { get; set; }
}

public class TopicSendRequest
{
    /// <summary>
    /// Kind defaults to "Report", and Format may be left null.
    /// </summary>
    public string Kind { get; set; } = "Report";
    public List<string> Recipients { get; set; } = [];
    public string? Format { get; set; }
    /// <summary>
    /// ConfirmNew defaults to false unless the request sets it.
    /// </summary>
    public bool ConfirmNew { get; set; }
}

public class TopicRecipientsDto
{
    public List<TopicRecipientOptionDto> Options { get; set; } = [];
    public bool CanSendExternal { get; set; }
}

public class TopicDispatchDto
{
    public Guid Id { get; set; }
    public string Role { get; set; } = string.Empty;
    public string RoleLabel { get; set; } = string.Empty;
    public List<string> To { get; set; } = [];
    public string Subject { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public DateTime SentAt { get; set; }
    public Guid? MailMessageId { get; set; }
    public Guid? FileId { get; set; }
}

public class TopicReportPreviewDto
{
    public int Count { get; set; }
    public string Text { get; set; } = string.Empty;
}

public class TopicBackfillRequest
{
    /// <summary>
    /// Since is optional and may be left null.
    /// </summary>
    public DateOnly? Since { get; set; }
}

/// <summary>Odbiorca do wyboru dla tematu.</summary>
public class TopicRecipientOptionDto
{
}
