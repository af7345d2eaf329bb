/*
 * Holds two persisted records for schedule work: a review session by a user over a contract, and a
 * user's saved view state for one schedule.
 */
namespace Telrito.Domain.Entities;

public class ScheduleReview
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid? ScheduleId { get; set; }
    public Guid ContractId { get; set; }
    public Guid UserId { get; set; }
    public string Scope { get; set; } = "Moje";
    public string Channel { get; set; } = "Panel";
    public DateTime StartedAt { get; set; } = DateTime.UtcNow;
    public DateTime? FinishedAt { get; set; }
    public string Status { get; set; } = "Otwarty";
    /// <summary>
    /// Defaults to an empty JSON array so a fresh review has parseable, empty item text.
    /// </summary>
    public string ItemsJson { get; set; } = "[]";
    public Guid? NoticeReplyId { get; set; }
    public Guid? DigestId { get; set; }
    public Guid? ContactId { get; set; }
    public string? LinkToken { get; set; }
    public DateOnly? ReviewOn { get; set; }
    public DateTime? LastActivityAt { get; set; }
    public DateTime? ResultSentAt { get; set; }
}

public class ScheduleViewState
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid UserId { get; set; }
    public Guid ScheduleId { get; set; }
    /// <summary>
    /// Defaults to an empty JSON object; UpdatedAt, unlike other entities here, has no default and
    /// stays DateTime.MinValue until set.
    /// </summary>
    public string StateJson { get; set; } = "{}";
    public DateTime UpdatedAt { get; set; }
}
