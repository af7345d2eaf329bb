/*
 * One outreach message row, with its thread, card and contract context, recipient, content,
 * status, attachments and timestamps. SupplierCandidateDto is an empty class.
 */
namespace Telrito.Application.DTOs;

/// <summary>
/// Wiersz historii korespondencji z dostawcami.
/// </summary>
public class OutreachListItemDto
{
    public Guid MessageId { get; set; }
    public Guid ThreadId { get; set; }
    public Guid CardId { get; set; }
    public string? CardNumber { get; set; }
    public Guid ContractId { get; set; }
    public string ContractName { get; set; } = string.Empty;
    public string MaterialSummary { get; set; } = string.Empty;
    public string? SupplierName { get; set; }
    /// <summary>
    /// Defaults to "Out", so a row counts as outgoing unless set otherwise.
    /// </summary>
    public string Direction { get; set; } = "Out";
    public string ToEmail { get; set; } = string.Empty;
    public string Subject { get; set; } = string.Empty;
    public string Body { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public string ThreadStatus { get; set; } = string.Empty;
    public List<string> Questions { get; set; } = new();
    /// <summary>
    /// Stored separately from Attachments, so the count can differ from the list length if only one
    /// is filled.
    /// </summary>
    public int AttachmentCount { get; set; }
    public List<OutreachAttachmentDto> Attachments { get; set; } = new();
    public DateTime CreatedAt { get; set; }
    /// <summary>
    /// SentAt and ReceivedAt are both nullable; nothing here ties either one to Direction.
    /// </summary>
    public DateTime? SentAt { get; set; }
    public DateTime? ReceivedAt { get; set; }
    public bool AiDraft { get; set; }
    public bool IsReply { get; set; }
    public string? InboundKind { get; set; }
    public string? InboundKindLabel { get; set; }
    public string? Summary { get; set; }
    public bool AwaitingUser { get; set; }
}

/// <summary>Dostawca podpowiedziany dla karty.</summary>
public class SupplierCandidateDto
{
}
