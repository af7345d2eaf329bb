/*
 * Defines thirteen project document kinds as string constants with Polish labels. Its helpers
 * check a kind against the Labels keys and turn it into display text.
 */
namespace Telrito.Domain.Entities;

/// <summary>Rodzaje dokumentów projektu.</summary>
public static class ProjectDocKinds
{
    public const string PismoPrzychodzace = "PismoPrzychodzace";
    public const string PismoWychodzace = "PismoWychodzace";
    public const string Umowa = "Umowa";
    public const string Aneks = "Aneks";
    public const string Protokol = "Protokol";
    public const string Harmonogram = "Harmonogram";
    public const string Notatka = "Notatka";
    public const string Faktura = "Faktura";
    public const string NotaObciazeniowa = "NotaObciazeniowa";
    public const string Oferta = "Oferta";
    public const string Zamowienie = "Zamowienie";
    public const string DokumentacjaTechniczna = "DokumentacjaTechniczna";
    public const string Inne = "Inne";

    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [PismoPrzychodzace] = "Pismo przychodzące",
        [PismoWychodzace] = "Pismo wychodzące",
        [Umowa] = "Umowa",
        [Aneks] = "Aneks",
        [Protokol] = "Protokół",
        [Harmonogram] = "Harmonogram",
        [Notatka] = "Notatka",
        [Faktura] = "Faktura",
        [NotaObciazeniowa] = "Nota obciążeniowa",
        [Oferta] = "Oferta",
        [Zamowienie] = "Zamówienie",
        [DokumentacjaTechniczna] = "Dokumentacja techniczna",
        [Inne] = "Inne",
    };

    /// <summary>
    /// Null or unknown kinds return the constant Inne itself rather than a Labels lookup. Both are
    /// the text "Inne", so the result matches the label of Inne.
    /// </summary>
    public static string Label(string? kind) =>
        kind is not null && Labels.TryGetValue(kind, out var v) ? v : Inne;

    /// <summary>
    /// Comparison is exact and case-sensitive, so "Umowa" is valid while "umowa" is not.
    /// </summary>
    public static bool IsValid(string? kind) => kind is not null && Labels.ContainsKey(kind);
}
