/*
 * Defines string vocabularies for letters and their claims, each a static class of constants, most
 * with a Labels map to Polish display text, and the LetterClaim entity whose Category,
 * ContractVerdict and CitedRefAssessment fields hold those constants as plain strings. The IsValid
 * methods accept only known keys and reject null. Label never throws: null or unknown input falls
 * back either to a default entry's label (Nowe, Rzeczowe, NieDoOceny) or to "-", depending on the
 * class. ClauseRoles and RiskWeights have no labels and validate by direct comparison.
 */
namespace Telrito.Domain.Entities;

/// <summary>Stan obiegowy pisma - jedno pole, cykl życia.</summary>
public static class LetterResponseStatus
{
    public const string Nowe = "Nowe";
    public const string WymagaOdpowiedzi = "WymagaOdpowiedzi";
    public const string WPrzygotowaniu = "WPrzygotowaniu";
    public const string Odpowiedziane = "Odpowiedziane";
    public const string NieWymaga = "NieWymaga";
    public const string Zamkniete = "Zamkniete";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Nowe] = "Nowe",
            [WymagaOdpowiedzi] = "Wymaga odpowiedzi",
            [WPrzygotowaniu] = "Odpowiedź w przygotowaniu",
            [Odpowiedziane] = "Odpowiedziane",
            [NieWymaga] = "Nie wymaga odpowiedzi",
            [Zamkniete] = "Zamknięte",
        };

    /// <summary>
    /// Only Nowe, WymagaOdpowiedzi and WPrzygotowaniu count as open; Odpowiedziane, NieWymaga,
    /// Zamkniete, null and any unknown string return false.
    /// </summary>
    public static bool IsOpen(string s) => s == Nowe || s == WymagaOdpowiedzi || s == WPrzygotowaniu;
    public static bool IsValid(string s) => s is not null && Labels.ContainsKey(s);
    /// <summary>
    /// A null or unrecognised status falls back to the Nowe label rather than failing, so
    /// Label("X") returns "Nowe".
    /// </summary>
    public static string Label(string? s) => s is null || !Labels.TryGetValue(s, out var l) ? Labels[Nowe] : l;
}

/// <summary>Skąd pochodzi termin pisma (dla przeterminowanych wskazujemy źródło).</summary>
public static class LetterDeadlineSources
{
    public const string ZPisma = "ZPisma";
    public const string ZUmowy = "ZUmowy";
    public const string Domyslny = "Domyslny";
    public const string Reczny = "Reczny";

    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [ZPisma] = "termin z pisma",
        [ZUmowy] = "termin z umowy",
        [Domyslny] = "termin domyślny",
        [Reczny] = "ustawiony ręcznie",
    };

    public static bool IsValid(string s) => s is not null && Labels.ContainsKey(s);
    /// <summary>
    /// Unlike the status label, a missing or unknown deadline source shows as "-" rather than as a
    /// default source.
    /// </summary>
    public static string Label(string? s) => s is null || !Labels.TryGetValue(s, out var l) ? "-" : l;
}

/// <summary>Źródło pola pisma: automatyczne vs ustalone przez człowieka.</summary>
public static class LetterFieldSources
{
    public const string Rule = "Rule";
    public const string Ai = "Ai";
    public const string User = "User";

    /// <summary>Człowiek nadpisał - wiersz nie wraca do listy do ustalenia.</summary>
    public static bool IsUser(string s) => s == User;
}

/// <summary>
/// Roszczenie pisma.
/// </summary>
public class LetterClaim
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid LetterId { get; set; }
    public ContractLetter? Letter { get; set; }
    public Guid ContractId { get; set; }
    public int Ordinal { get; set; }
    /// <summary>Słownik <see cref="ClaimCategories"/>.</summary>
    public string Category { get; set; } = ClaimCategories.Rzeczowe;
    public string Label { get; set; } = string.Empty;
    public string? Detail { get; set; }
    public string? Quote { get; set; }
    public int? PageFrom { get; set; }

    // Wymiary strukturalne roszczenia - widoczne na
    // ekranie i w druku roszczeń; każdy pusty = "nie podano", nie zero.
    // Kwota + waluta + netto/brutto + procent
    // (zastrzeżenie/waloryzacja).
    public decimal? AmountValue { get; set; }
    public string? Currency { get; set; } // kod ISO 4217
    /// <summary>
    /// Null means net or gross was not given; true marks a net amount and false a gross one.
    /// </summary>
    public bool? IsNet { get; set; }
    public decimal? PercentValue { get; set; }
    // Data/termin = data konkretna albo przedział dni (jedno z nich).
    public DateOnly? DateValue { get; set; }
    /// <summary>
    /// DurationDays is the alternative to DateValue, a period counted in days; the entity itself
    /// does not check that only one of the two is set.
    /// </summary>
    public int? DurationDays { get; set; }

    /// <summary>
    /// Odwołanie pisma do konkretnego punktu (np. "3.6",
    /// "7.3.11c") wraz z tekstem zapisu.
    /// </summary>
    public string? CitedRef { get; set; }
    /// <summary><see cref="CitedRefAssessments"/> - null gdy nie ma odwołania.</summary>
    public string? CitedRefAssessment { get; set; }
    /// <summary>
    /// Fragment umowy, którego dotyczy zapis powołany w piśmie.
    /// </summary>
    public Guid? CitedClauseId { get; set; }
    /// <summary>
    /// New claims start as NieDoOceny, which displays as "Do weryfikacji"; the same value is what
    /// Label falls back to for unknown verdicts.
    /// </summary>
    public string ContractVerdict { get; set; } = ContractVerdicts.NieDoOceny;
    /// <summary>[{clauseId, role:<see cref="ClauseRoles"/>}] - id FRAGMENTÓW
    /// umowy. Pusta tablica
    /// = model nikogo nie zacytował.</summary>
    public string MatchedClausesJson { get; set; } = "[]";
    public string? VerdictRationale { get; set; }
    public string? DefectsJson { get; set; } // [{description,location,severity}]
    /// <summary>Przegląd roszczeń odhaczył roszczenie
    /// jako zweryfikowane.</summary>
    public bool Verified { get; set; } = false;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>
/// Claim category vocabulary; Rzeczowe is both the default Category of a new claim and the Label
/// fallback, shown as "Rzeczowe (zakres, jakość)".
/// </summary>
public static class ClaimCategories
{
    public const string Finansowe = "Finansowe";
    public const string Terminowe = "Terminowe";
    public const string Rzeczowe = "Rzeczowe";
    public const string Proceduralne = "Proceduralne";
    public const string Informacyjne = "Informacyjne";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Finansowe] = "Finansowe",
            [Terminowe] = "Terminowe",
            [Rzeczowe] = "Rzeczowe (zakres, jakość)",
            [Proceduralne] = "Proceduralne",
            [Informacyjne] = "Informacyjne",
        };

    public static bool IsValid(string? c) => c is not null && Labels.ContainsKey(c);
    public static string Label(string? c) => c is null || !Labels.TryGetValue(c, out var l) ? Labels[Rzeczowe] : l;
}

/// <summary>
/// The stored key NieDoOceny differs from its display text "Do weryfikacji", so comparisons must
/// use the constant, not the label.
/// </summary>
public static class ContractVerdicts
{
    public const string OparteWUmowie = "OparteWUmowie";
    public const string CzesciowoOparte = "CzesciowoOparte";
    public const string BezOparcia = "BezOparcia";
    public const string PozaUmowa = "PozaUmowa";
    public const string NieDoOceny = "NieDoOceny";

    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [OparteWUmowie] = "Oparte w umowie",
        [CzesciowoOparte] = "Częściowo oparte",
        [BezOparcia] = "Bez oparcia w umowie",
        [PozaUmowa] = "Poza umową",
        [NieDoOceny] = "Do weryfikacji",
    };

    public static bool IsValid(string? v) => v is not null && Labels.ContainsKey(v);
    public static string Label(string? v) => v is null || !Labels.TryGetValue(v, out var l) ? Labels[NieDoOceny] : l;
}

/// <summary>
/// Ocena odwołania pisma do punktu umowy: czy ten punkt
/// faktycznie mówi to, co pismo pod nim przywołuje.
/// </summary>
public static class CitedRefAssessments
{
    /// <summary>
    /// NiePowolano is a value of its own, distinct from a null CitedRefAssessment, which the claim
    /// uses when there is no reference at all.
    /// </summary>
    public const string Potwierdza = "Potwierdza";
    public const string MowiCoInnego = "MowiCoInnego";
    public const string NieIstnieje = "NieIstnieje";
    public const string NiePowolano = "NiePowolano";

    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Potwierdza] = "zapis potwierdza",
        [MowiCoInnego] = "zapis mówi co innego",
        [NieIstnieje] = "zapisu nie ma w umowie",
        [NiePowolano] = "nie powołano podstawy",
    };

    public static bool IsValid(string? a) => a is not null && Labels.ContainsKey(a);
    public static string Label(string? a) => a is null || !Labels.TryGetValue(a, out var l) ? "-" : l;
}

/// <summary>
/// Roles for entries in MatchedClausesJson; IsValid compares strings directly, so matching is
/// case-sensitive and null is rejected.
/// </summary>
public static class ClauseRoles
{
    public const string Potwierdza = "Potwierdza";
    public const string Przeczy = "Przeczy";
    public const string Kontekst = "Kontekst";

    public static bool IsValid(string? r) => r == Potwierdza || r == Przeczy || r == Kontekst;
}

/// <summary>
/// Three-level weight vocabulary with no labels; the comparison is ordinal, so "wysokie" in lower
/// case fails IsValid.
/// </summary>
public static class RiskWeights
{
    public const string Wysokie = "Wysokie";
    public const string Srednie = "Srednie";
    public const string Niskie = "Niskie";

    public static bool IsValid(string? w) => w == Wysokie || w == Srednie || w == Niskie;
}
