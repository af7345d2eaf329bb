/*
 * A notification log row with optional links to a contract and a reminder, plus flags saying which
 * actions apply. NotificationDraft is an empty class.
 */
namespace Telrito.Application.DTOs;

/// <summary>
/// Wiersz dziennika powiadomień.
/// </summary>
public class NotificationDto
{
    public Guid Id { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string Source { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string? Body { get; set; }
    public string? Url { get; set; }
    public Guid? ContractId { get; set; }
    public string? ContractName { get; set; }
    public Guid? ReminderId { get; set; }
    public DateTime? DueAt { get; set; }
    public DateTime CreatedAt { get; set; }
    public bool IsNew { get; set; }
    /// <summary>
    /// CanComplete and CanSnooze are plain flags set by whoever builds the row.
    /// </summary>
    public bool CanComplete { get; set; }
    public bool CanSnooze { get; set; }
}

/// <summary>Powiadomienie dodawane do widoku użytkownika, ewentualnie wysyłane e-mailem.</summary>
public class NotificationDraft
{
}
