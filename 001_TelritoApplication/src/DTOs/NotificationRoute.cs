namespace Telrito.Application.DTOs;

/// <summary>
/// Trasa doręczenia powiadomienia jednemu odbiorcy.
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

    /// <summary>Brak jakiegokolwiek kanału.</summary>
    public static readonly NotificationRoute None = new(false, false, false);
}
