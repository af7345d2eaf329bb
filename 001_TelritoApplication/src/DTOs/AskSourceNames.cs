namespace Telrito.Application.DTOs;

/// <summary>
/// Kanoniczne nazwy źródeł wyszukiwania przekazywanych z klienta:
/// <c>Umowa</c> = dokument umowy, <c>Projekt</c> = karta projektu,
/// <c>Pisma</c> = kronika pism i maile. Wartości to stringi stabilnego
/// kontraktu zapytania.
/// </summary>
public static class AskSourceNames
{
    /// <summary>
    /// These strings are the wire contract, so renaming a constant changes what clients must send;
    /// the alias map below points only at Pisma.
    /// </summary>
    public const string Umowa = "Umowa";
    public const string Projekt = "Projekt";
    public const string Pisma = "Pisma";

    public const string Harmonogram = "Harmonogram";

    public const string Teczki = "Teczki";

    public const string Pliki = "Pliki";

    /// <summary>Pełna lista nazw źródeł — kanoniczna kolejność UI.</summary>
    public static readonly string[] All = [Umowa, Projekt, Pisma, Harmonogram, Teczki, Pliki];

    /// <summary>
    /// Polskie aliasy nazw źródeł — jedno miejsce decyzji zakresu.
    /// </summary>
    private static readonly Dictionary<string, string> Aliases = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Poczta"] = Pisma,
        ["Korespondencja"] = Pisma,
        ["Kronika"] = Pisma,
        ["Maile"] = Pisma,
    };

    /// <summary>Kanoniczna nazwa źródła: kanoniczna lub polski alias;
    /// <c>null</c> gdy nieznane.</summary>
    public static string? Canonical(string? value)
    {
        // Whitespace around the value is dropped, so " umowa " resolves to Umowa; null, empty or
        // blank input returns null before any lookup.
        var v = value?.Trim();
        if (string.IsNullOrEmpty(v)) return null;
        // Canonical names are checked before aliases and both ignore case, so a match always comes
        // back in the canonical spelling from All, never in the client's casing.
        return All.FirstOrDefault(a => string.Equals(a, v, StringComparison.OrdinalIgnoreCase))
            ?? (Aliases.TryGetValue(v, out var mapped) ? mapped : null);
    }
}

/// <summary>
/// Kanoniczne tryby zapytania, bliźniacze do AskSourceNames.
/// Wartości to stringi stabilnego kontraktu zapytania.
/// </summary>
public static class AskModes
{
    public const string JednaWartosc = "JednaWartosc";
    public const string PelneWyliczenie = "PelneWyliczenie";
    public const string MiejscaWDokumencie = "MiejscaWDokumencie";

    /// <summary>Pełna lista trybów — kanoniczna kolejność UI.</summary>
    public static readonly string[] All = [JednaWartosc, PelneWyliczenie, MiejscaWDokumencie];

    /// <summary>Kanoniczny tryb lub <c>null</c> gdy nieznany.</summary>
    public static string? Canonical(string? value)
    {
        // Same trimming and case-insensitive rule as AskSourceNames.Canonical, but with no alias
        // table, so only the exact mode names (any case) are accepted.
        var v = value?.Trim();
        if (string.IsNullOrEmpty(v)) return null;
        return All.FirstOrDefault(a => string.Equals(a, v, StringComparison.OrdinalIgnoreCase));
    }
}
