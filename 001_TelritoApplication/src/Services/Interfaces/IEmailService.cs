namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Outgoing mail sender; callers should check IsConfigured before relying on SendAsync.
/// </summary>
public interface IEmailService
{
    /// <summary>
    /// False when sending is not set up, so callers can skip mail instead of failing.
    /// </summary>
    bool IsConfigured { get; }

    /// <summary>Wysyła wiadomość; zwraca identyfikator do zapisu w systemie (dedykowana skrzynka modułu notifications).</summary>
    Task<string> SendAsync(EmailMessage message, CancellationToken ct = default);
}

/// <summary>Wychodząca wiadomość e-mail.</summary>
public class EmailMessage
{
}
