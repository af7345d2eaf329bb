/*
 * Describes one row of the AI job queue: its job type, optional contract, request and user links,
 * a JSON payload, and the outcome as ResultJson or Error. A new job starts in status "Queued" with
 * zero Attempts, MaxAttempts 3, Background priority and a UTC creation time. Lower Priority
 * numbers rank higher.
 */
namespace Telrito.Domain.Entities;

/// <summary>Zadanie AI — kolejka.</summary>
public class AiJob
{
    public Guid Id { get; set; }
    public string Type { get; set; } = string.Empty;
    public Guid? ContractId { get; set; }
    public Guid? RequestId { get; set; }
    public Guid? UserId { get; set; }                  // kto kliknął — do raportu zużycia

    /// <summary>Niższa = ważniejsza.</summary>
    public int Priority { get; set; } = AiJobPriority.Background;

    public string? PayloadJson { get; set; }

    public string Status { get; set; } = "Queued";
    public string? ResultJson { get; set; }
    public string? Error { get; set; }
    public int Attempts { get; set; }
    public int MaxAttempts { get; set; } = 3;

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? StartedAt { get; set; }
    public DateTime? FinishedAt { get; set; }
    public DateTime? NotBefore { get; set; }
    public bool IdlePushable { get; set; }
}
