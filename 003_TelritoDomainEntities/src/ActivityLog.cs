namespace Telrito.Domain.Entities;

/// <summary>
/// Audit log.
/// </summary>
public class ActivityLog
{
    public Guid Id { get; set; }
    /// <summary>
    /// Both ids are optional, so entries not tied to a user or a contract can still be logged.
    /// </summary>
    public Guid? UserId { get; set; }
    public Guid? ContractId { get; set; }

    /// <summary>np ContractCreated, RequestStatusChanged, FileUploaded, ChatMessage, PricingUpdated.</summary>
    public string Action { get; set; } = string.Empty;

    public string? Details { get; set; }
    public string? IpAddress { get; set; }

    /// <summary>
    /// The time of the event, in UTC.
    /// </summary>
    public DateTime At { get; set; } = DateTime.UtcNow;
}
