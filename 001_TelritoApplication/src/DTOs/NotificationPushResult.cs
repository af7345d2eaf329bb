namespace Telrito.Application.DTOs;

/// <summary>
/// Wynik wysłania powiadomienia.
/// </summary>
/// <param name="Queued">powiadomienie trafiło do kolejki</param>
/// <param name="SuppressMail">wiadomość e-mail nie jest potrzebna</param>
public sealed record NotificationPushResult(bool Queued, bool SuppressMail)
{
    /// <summary>
    /// Mail means not queued and mail not suppressed, so the notice goes out by mail.
    /// </summary>
    public static readonly NotificationPushResult Mail = new(false, false);
}
