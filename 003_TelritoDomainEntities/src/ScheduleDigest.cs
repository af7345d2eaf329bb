namespace Telrito.Domain.Entities;

/// <summary>
/// Codzienny zestaw aktualności z harmonogramu wysłany e-mailem.
/// <see cref="ItemsJson"/> trzyma migawkę pozycji z dnia wysłania.
/// </summary>
public class ScheduleDigest
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    /// <summary>
    /// Exactly one recipient should be set, either UserId for an internal user or ContactId for a
    /// guest.
    /// </summary>
    public Guid? UserId { get; set; }               // wewnętrzny odbiorca
    public Guid? ContactId { get; set; }            // zewnętrzny gość — odbiorca, gdy User nie jest ustawiony
    public Guid? SubcontractorId { get; set; }      // sub
    /// <summary>
    /// SentOn is the business day that deduplicates the daily digest, while SentAt stays null until
    /// the message is actually sent.
    /// </summary>
    public DateOnly SentOn { get; set; }            // data nadania e-maila
    public DateTime? SentAt { get; set; }
    public string? NotifyMessageId { get; set; }    // kolejki NotifyOut
    public string? ItemsJson { get; set; }          // [{TaskId,WBS,kind,text,Delayed}] — migawka pozycji
    public string Email { get; set; } = string.Empty;
    public string Kind { get; set; } = ScheduleDigestKinds.Digest;
    public bool ReadOnly { get; set; } = false;
    /// <summary>
    /// Attempts counts send tries, and Error keeps the last failure.
    /// </summary>
    public int Attempts { get; set; } = 0;
    public string? Error { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
