namespace Telrito.Domain.Entities;

/// <summary>
/// Wpis osi sprawy — zdarzenie korespondencji (mail, pismo lub wpis ręczny) powiązane z tematem.
/// </summary>
public class TopicEntry
{
    /// <summary>
    /// Generated on construction.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid IssueId { get; set; }
    public ContractIssue Issue { get; set; } = null!;
    public Guid ContractId { get; set; }

    public Guid? MailMessageId { get; set; }
    public Guid? LetterId { get; set; }

    public Guid? FileId { get; set; }
    public Guid? EntryId { get; set; }

    public string Role { get; set; } = "Inne";
    /// <summary>
    /// Defaults to In. CorrespondenceDirections.IsValid is not applied on set.
    /// </summary>
    public string Direction { get; set; } = CorrespondenceDirections.In; // "In" | "Out" | "Internal"
    public string Subject { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public DateTime OccurredAt { get; set; }
    public string? FromEmail { get; set; }
    /// <summary>Adres skrzynki, która przekazała wiadomość.</summary>
    public string? ForwardedByEmail { get; set; }
    public string? ToJson { get; set; }
    public string? Quote { get; set; }         // dokładny cytat ze źródła

    public string Confidence { get; set; } = "High";
    public string Source { get; set; } = "Ai";
    public string Status { get; set; } = "Active";            // "Active" | "Resolved"

    public string? ReasonKind { get; set; }
    /// <summary>Użytkownik, który dodał wpis ręcznie.</summary>
    public Guid? AddedByUserId { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Only the exact value "Active" counts. "Resolved" or any other status reads as inactive.
    /// </summary>
    public bool IsActive => Status == "Active";
}
