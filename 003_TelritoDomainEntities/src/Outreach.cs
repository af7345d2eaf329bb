/*
 * Stores mail conversations with a supplier contact about a request on a contract. An
 * OutreachThread holds OutreachMessage rows in both directions, and each message holds
 * OutreachAttachment rows. Each child carries its parent's id and a navigation back to it.
 * Purpose, Status, Direction and ScanStatus are free strings with defaults, and no Id gets a
 * generated value, so callers assign keys.
 */
namespace Telrito.Domain.Entities;

public class OutreachThread
{
    public Guid Id { get; set; }
    public Guid RequestId { get; set; }
    public Guid ContractId { get; set; }
    public Guid SupplierId { get; set; }
    public Guid ContactId { get; set; }
    public string AliasToken { get; set; } = string.Empty;
    public string Purpose { get; set; } = "Docs";
    public string Status { get; set; } = "Open";
    /// <summary>
    /// FollowUpCount starts at zero and NextFollowUpAt is null on a new thread.
    /// </summary>
    public int FollowUpCount { get; set; }
    public DateTime? NextFollowUpAt { get; set; }
    public Guid OpenedByUserId { get; set; }
    public DateTime OpenedAt { get; set; } = DateTime.UtcNow;
    public DateTime? LastActivityAt { get; set; }
    public DateTime? ClosedAt { get; set; }

    public List<OutreachMessage> Messages { get; set; } = new();
}

public class OutreachMessage
{
    public Guid Id { get; set; }
    public Guid ThreadId { get; set; }
    public string Direction { get; set; } = "Out"; // Out | In
    public string Status { get; set; } = "Draft";
    public string FromEmail { get; set; } = string.Empty;
    public string ToEmail { get; set; } = string.Empty;
    public string Subject { get; set; } = string.Empty;
    public string Body { get; set; } = string.Empty;
    public bool AiDraft { get; set; }
    public string? InboundKind { get; set; }
    // Nagłówki wątku poczty.
    public string? MessageId { get; set; }
    public string? InReplyTo { get; set; }
    public string? ReferencesHeader { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? SentAt { get; set; }
    public DateTime? ReceivedAt { get; set; }
    public string? AnalysisJson { get; set; }

    public Guid? ApprovedByUserId { get; set; }

    public OutreachThread Thread { get; set; } = null!;
    public List<OutreachAttachment> Attachments { get; set; } = new();
}

public class OutreachAttachment
{
    public Guid Id { get; set; }
    /// <summary>
    /// This MessageId is the Guid of the owning OutreachMessage, not the mail header string of the
    /// same name on that class.
    /// </summary>
    public Guid MessageId { get; set; }
    public string FileName { get; set; } = string.Empty;
    public string? ContentType { get; set; }
    public long FileSize { get; set; }
    public string StoragePath { get; set; } = string.Empty;
    public string Sha256 { get; set; } = string.Empty;
    /// <summary>
    /// ScanStatus starts as Pending; the promotion fields are null on a new attachment.
    /// </summary>
    public string ScanStatus { get; set; } = "Pending";
    public Guid? PromotedToDocumentId { get; set; }
    public Guid? CardAttachmentId { get; set; }
    public DateTime? PromotedAt { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    public OutreachMessage Message { get; set; } = null!;
}
