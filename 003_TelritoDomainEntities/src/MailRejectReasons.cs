/*
 * Keeps the reasons a message can be rejected or held as string constants with Polish explanations
 * for display; stored values are these keys, and their text comes from the dictionary at display
 * time.
 */
namespace Telrito.Domain.Entities;

/// <summary>Powód odrzucenia/zatrzymania wiadomości -
/// słownik w kodzie, nie w bazie.</summary>
public static class MailRejectReasons
{
    public const string AuthFailed = "AuthFailed";
    public const string UnknownSender = "UnknownSender";
    public const string SenderNotConfirmed = "SenderNotConfirmed";
    public const string NoContract = "NoContract";
    public const string AmbiguousContract = "AmbiguousContract";
    public const string NoAccess = "NoAccess";
    public const string ModuleClosed = "ModuleClosed";
    public const string AutoReply = "AutoReply";
    public const string Loop = "Loop";
    public const string RateLimited = "RateLimited";
    public const string TooLarge = "TooLarge";
    public const string RevokedAlias = "RevokedAlias";

    /// <summary>
    /// All twelve constants have a label here; a new constant added without a Labels entry would be
    /// reported by Label as unknown.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [AuthFailed] = "Nie przeszło uwierzytelnienia nadawcy (SPF/DKIM/DMARC)",
            [UnknownSender] = "Adres spoza listy nadawców kontraktu",
            [SenderNotConfirmed] = "Adres na liście, ale niepotwierdzony",
            [NoContract] = "Nie udało się ustalić kontraktu",
            [AmbiguousContract] = "Kilka pasujących kontraktów - wysłano pytanie zwrotne",
            [NoAccess] = "Nadawca nie jest członkiem tego kontraktu",
            [ModuleClosed] = "Moduł poczty zamknięty dla tego konta",
            [AutoReply] = "Automatyczna odpowiedź (autoresponder)",
            [Loop] = "Wiadomość z własnej skrzynki - ochrona przed pętlą",
            [RateLimited] = "Przekroczony dobowy limit wiadomości",
            [TooLarge] = "Wiadomość przekracza dopuszczalny rozmiar",
            [RevokedAlias] = "Adres wątku został wycofany",
        };

    /// <summary>
    /// Null or any key outside Labels yields "Nieznany powód" instead of throwing; for example,
    /// Label("Rejected") returns that fallback, while Label("Loop") returns the loop-protection
    /// text.
    /// </summary>
    public static string Label(string? reason) =>
        reason is null || !Labels.TryGetValue(reason, out var label) ? "Nieznany powód" : label;
}
