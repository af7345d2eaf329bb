namespace Telrito.Application.DTOs;

/// <summary>
/// Маршрут доставки уведомления одному получателю.
/// </summary>
public sealed record NotificationRoute(
    bool Desktop,
    bool DesktopOnline,
    bool Mobile)
{
    /// <summary>
    /// DesktopOnline is left out here; an app route exists if either app channel is enabled.
    /// </summary>
    public bool AnyApp => Desktop || Mobile;

    /// <summary>Нет ни одного канала.</summary>
    public static readonly NotificationRoute None = new(false, false, false);
}
