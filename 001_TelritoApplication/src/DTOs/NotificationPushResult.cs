namespace Telrito.Application.DTOs;

/// <summary>
/// Результат отправки уведомления.
/// </summary>
/// <param name="Queued">уведомление поставлено в очередь</param>
/// <param name="SuppressMail">почтовое письмо не нужно</param>
public sealed record NotificationPushResult(bool Queued, bool SuppressMail)
{
    /// <summary>
    /// Mail means not queued and mail not suppressed, so the notice goes out by mail.
    /// </summary>
    public static readonly NotificationPushResult Mail = new(false, false);
}
