/*
 * Maps topic icon keys to Polish descriptions and reduces any input key to one of those keys,
 * using "folder" when the key is not recognised.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Ikony tematów. Nieznany klucz = folder (teczka ogólna).
/// </summary>
public static class TopicIcons
{
    public const string Folder = "folder";

    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Folder] = "teczka ogólna",
        ["clock"] = "terminy i opóźnienia",
        ["bolt"] = "zasilanie i instalacje elektryczne",
        ["wind"] = "wentylacja, oddymianie, HVAC",
        ["cpu"] = "automatyka, sieci, systemy niskoprądowe",
        ["tool"] = "roboty budowlane i montażowe",
        ["file"] = "dokumentacja, dane, projekt",
        ["users"] = "koordynacja i uzgodnienia",
        ["alert"] = "usterki, wady, awarie",
        ["truck"] = "dostawy i logistyka",
        ["calendar"] = "harmonogram i odbiory",
        ["coins"] = "rozliczenia, płatności, koszty",
        ["shield"] = "bezpieczeństwo i BHP",
    };

    public static bool IsValid(string? key) => key is not null && Labels.ContainsKey(key);

    /// <summary>
    /// Normalize trims and lowercases before checking, so " Clock " becomes "clock", null becomes
    /// an empty string and then "folder", and "star" becomes "folder". IsValid on its own is
    /// case-sensitive and would reject "Clock".
    /// </summary>
    public static string Normalize(string? key)
    {
        var normalized = (key ?? string.Empty).Trim().ToLowerInvariant();
        return IsValid(normalized) ? normalized : Folder;
    }
}
