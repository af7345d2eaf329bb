/*
 * Holds the vocabularies that classify design documentation (document kinds, section topics and
 * fact categories) and the DesignSection entity, a node in a per-file tree of sections. Each
 * vocabulary keeps its codes as constants plus a map to Polish display labels; IsValid checks
 * membership in that map, and where a Label helper exists it falls back to the Inne label for null
 * or unknown codes. DesignSection rows point to their file and, through a nullable parent id, to
 * another section, and carry Level and SortOrder for placing them in the file's outline.
 */
using System.Text.Json.Serialization;

namespace Telrito.Domain.Entities;

/// <summary>Rodzaj dokumentu projektowego (opis techniczny, specyfikacja…).</summary>
public static class DesignDocKinds
{
    public const string OpisTechniczny = "OpisTechniczny";
    public const string Stwiorb = "Stwiorb";
    public const string Rysunek = "Rysunek";
    public const string Zestawienie = "Zestawienie";
    public const string Przedmiar = "Przedmiar";
    public const string KartaKatalogowa = "KartaKatalogowa";
    public const string Obliczenia = "Obliczenia";
    public const string Inne = "Inne";
    /// <summary>
    /// Each code string equals its constant name; this map supplies the text shown to users.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
        {
            [OpisTechniczny] = "Opis techniczny",
            [Stwiorb] = "STWiORB / specyfikacja",
            [Rysunek] = "Rysunek",
            [Zestawienie] = "Zestawienie / wykaz",
            [Przedmiar] = "Przedmiar",
            [KartaKatalogowa] = "Karta katalogowa / DTR",
            [Obliczenia] = "Obliczenia",
            [Inne] = "Inne",
        };
    /// <summary>
    /// Null and any code absent from Labels are invalid; the lookup is ordinal and case-sensitive.
    /// </summary>
    public static bool IsValid(string? k) => k is not null && Labels.ContainsKey(k);
    /// <summary>
    /// Falls back to the Inne label, so Label(null) and Label("Plan") both return "Inne".
    /// </summary>
    public static string Label(string? k) => k is not null && Labels.TryGetValue(k, out var l) ? l : Labels[Inne];
}

/// <summary>Rodzaj sekcji (tematu) w strukturze dokumentu — wspólne tematy dla wszystkich branż.</summary>
public static class DesignSectionKinds
{
    public const string Urzadzenia = "Urzadzenia";
    public const string Materialy = "Materialy";
    public const string Zakres = "Zakres";
    public const string Wykonanie = "Wykonanie";
    public const string Zasilanie = "Zasilanie";
    public const string Normy = "Normy";
    public const string Ilosci = "Ilosci";
    public const string Koordynacja = "Koordynacja";
    public const string Inne = "Inne";
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
        {
            [Urzadzenia] = "Urządzenia i systemy",
            [Materialy] = "Materiały i okablowanie",
            [Zakres] = "Zakres robót i dostaw",
            [Wykonanie] = "Wykonanie i montaż",
            [Zasilanie] = "Zasilanie i rezerwy",
            [Normy] = "Normy i przepisy",
            [Ilosci] = "Zestawienia i ilości",
            [Koordynacja] = "Koordynacja międzybranżowa",
            [Inne] = "Inne",
        };
    /// <summary>
    /// Same membership rule as DesignDocKinds: null or unlisted codes are invalid.
    /// </summary>
    public static bool IsValid(string? kind) => kind is not null && Labels.ContainsKey(kind);
    /// <summary>
    /// Unknown or null kinds fall back to "Inne", so the result is never null.
    /// </summary>
    public static string Label(string? kind) => kind is not null && Labels.TryGetValue(kind, out var l) ? l : Labels[Inne];
}

/// <summary>Rodzaj zapisanego faktu — parametr, zakres, wytyczna, norma, ilość.</summary>
public static class DesignFactCategories
{
    /// <summary>
    /// Zakres, Koordynacja and Inne reuse the same code strings as DesignSectionKinds, so a code
    /// alone does not show which vocabulary it came from.
    /// </summary>
    public const string Parametr = "Parametr";
    public const string Zakres = "Zakres";
    public const string Wytyczna = "Wytyczna";
    public const string Norma = "Norma";
    public const string Ilosc = "Ilosc";
    public const string Koordynacja = "Koordynacja";
    public const string Inne = "Inne";
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
        {
            [Parametr] = "Parametr techniczny",
            [Zakres] = "Zakres robót i dostaw",
            [Wytyczna] = "Wytyczna wykonania",
            [Norma] = "Norma / przepis",
            [Ilosc] = "Ilość / zestawienie",
            [Koordynacja] = "Koordynacja międzybranżowa",
            [Inne] = "Inne",
        };
    /// <summary>
    /// This class has no Label helper, so unknown categories get no fallback label here.
    /// </summary>
    public static bool IsValid(string? c) => c is not null && Labels.ContainsKey(c);
}

/// <summary>
/// Sekcja w ustrukturyzowanym drzewie dokumentu projektowego.
/// <c>ParentSectionId</c> jest referencją do sekcji-rodzica tego samego pliku.
/// </summary>
public class DesignSection
{
    public Guid Id { get; set; }
    public Guid FileId { get; set; }
    /// <summary>
    /// null! only silences the nullable warning; the property stays null until something assigns
    /// it.
    /// </summary>
    public DesignFile File { get; set; } = null!;
    /// <summary>
    /// GroupId and ContractId repeat values reachable through the file; nothing in this class keeps
    /// them in step.
    /// </summary>
    public Guid GroupId { get; set; }
    public Guid ContractId { get; set; }
    /// <summary>
    /// Level is a plain number; nothing here ties it to the parent section's Level.
    /// </summary>
    public int Level { get; set; }
    public int SortOrder { get; set; }
    /// <summary>Id sekcji-rodzica; null dla sekcji najwyższego poziomu.</summary>
    public Guid? ParentSectionId { get; set; }
    public string Ref { get; set; } = string.Empty;
    /// <summary>
    /// Heading is left out of System.Text.Json output and ignored when reading JSON.
    /// </summary>
    [JsonIgnore]
    public string? Heading { get; set; }
    public string Text { get; set; } = string.Empty;
    /// <summary>Podsumowanie AI; null dopóki nie zostanie wyliczone.</summary>
    public string? Summary { get; set; }
    /// <summary>JSON tablicowy z rodzajami, np. <c>["Zakres","Normy"]</c>.</summary>
    public string? KindsJson { get; set; }
    /// <summary>
    /// Both page bounds are optional and independent; no check keeps PageFrom at or below PageTo.
    /// </summary>
    public int? PageFrom { get; set; }
    public int? PageTo { get; set; }
    /// <summary>Wektor embeddingu; null dopóki nie zostanie policzony.</summary>
    public byte[]? Embedding { get; set; }
}
