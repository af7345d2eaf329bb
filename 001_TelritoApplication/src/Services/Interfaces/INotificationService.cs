using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Decyzja czy powiadomienie usera idzie na pulpit (desktop app cyklicznie sonduje) czy e-mailem.</summary>
public interface INotificationService
{
    /// <summary>Wyznacza trasę powiadomień usera.</summary>
    Task<NotificationRoute> RouteAsync(Guid userId, CancellationToken ct = default);

    /// <summary>Dodaje powiadomienie do read-modelu usera, po czym ewentualnie wysyła mail.</summary>
    Task<NotificationPushResult> PushAsync(NotificationDraft draft, CancellationToken ct = default);

    /// <summary>Sonda klienta: rejestruje wersję, aktualizuje heartbeat i zwraca nieprzeczytane powiadomienia.</summary>
    Task<NotificationPullDto> PullAsync(Guid userId, string client, string deviceName,
        string appVersion, CancellationToken ct = default);

    /// <summary>Ukrywa pojedyncze powiadomienie usera.</summary>
    Task<bool> DismissAsync(Guid userId, Guid notificationId, CancellationToken ct = default);

    /// <summary>Ukrywa wszystkie aktywne powiadomienia usera danego rodzaju (kind).</summary>
    Task<int> DismissAllAsync(Guid userId, string kind, CancellationToken ct = default);

    /// <summary>
    /// Hides notifications tied to a reminder; there is no user id, so it works across users.
    /// </summary>
    Task DismissByReminderAsync(Guid reminderId, CancellationToken ct = default);

    /// <summary>
    /// Returns how many notifications were mailed.
    /// </summary>
    Task<int> SendOverdueByMailAsync(CancellationToken ct = default);

    /// <summary>
    /// Looked up by email, not by user id, for callers that only know an address.
    /// </summary>
    Task<bool> UsesDesktopAsync(string email, CancellationToken ct = default);
}
