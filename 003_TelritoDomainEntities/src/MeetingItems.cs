/*
 * Defines five groups of string codes for meeting items, owner parties, item statuses, note
 * sources and analysis states, each pairing its constants with a Labels dictionary that maps a
 * code to a lowercase Polish display phrase. Every Label method works the same way: a known code
 * returns its phrase, an unknown code is returned unchanged, and null gives an empty string. Where
 * IsValid exists, it checks membership in Labels, so adding a key there also makes that code
 * valid.
 */
namespace Telrito.Domain.Entities;

/// <summary>Rodzaj pozycji spotkania.</summary>
public static class MeetingItemKinds
{
    public const string Zadanie = "Zadanie";
    public const string Ustalenie = "Ustalenie";
    public const string Decyzja = "Decyzja";
    public const string Ryzyko = "Ryzyko";
    public const string Pytanie = "Pytanie";

    /// <summary>
    /// Keys are the constants above, matched with the default ordinal, case-sensitive comparer, so
    /// "Zadanie" is a key while "zadanie" is not.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Zadanie] = "zadanie",
            [Ustalenie] = "ustalenie",
            [Decyzja] = "decyzja",
            [Ryzyko] = "ryzyko",
            [Pytanie] = "pytanie"
        };

    public static bool IsValid(string? kind) => kind is not null && Labels.ContainsKey(kind);
    /// <summary>
    /// Example: Label("Decyzja") returns "decyzja", Label("Notatka") returns "Notatka" as is, and
    /// Label(null) returns an empty string.
    /// </summary>
    public static string Label(string? kind) => kind is not null && Labels.TryGetValue(kind, out var l) ? l : kind ?? string.Empty;
}

/// <summary>Po której stronie jest właściciel pozycji.</summary>
public static class MeetingOwnerParties
{
    public const string My = "My";
    public const string GW = "GW";
    public const string PW = "PW";
    public const string Inwestor = "Inwestor";
    public const string Nadzor = "Nadzor";
    public const string Inny = "Inny";
    public const string Nieznana = "Nieznana";

    /// <summary>
    /// GW and PW get descriptive labels rather than their own abbreviations: GW shows as
    /// "zleceniodawca" and PW as "nasz podwykonawca".
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [My] = "my",
            [GW] = "zleceniodawca",
            [PW] = "nasz podwykonawca",
            [Inwestor] = "inwestor",
            [Nadzor] = "nadzór",
            [Inny] = "inny wykonawca",
            [Nieznana] = "nieznana strona"
        };

    /// <summary>
    /// Null and any string outside the seven keys are invalid, and that includes a different letter
    /// case such as "gw".
    /// </summary>
    public static bool IsValid(string? party) => party is not null && Labels.ContainsKey(party);
    public static string Label(string? party) => party is not null && Labels.TryGetValue(party, out var l) ? l : party ?? string.Empty;
}

public static class MeetingItemStatus
{
    public const string Otwarte = "Otwarte";
    public const string Zrobione = "Zrobione";
    public const string Nieaktualne = "Nieaktualne";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Otwarte] = "otwarte",
            [Zrobione] = "zrobione",
            [Nieaktualne] = "nieaktualne"
        };

    public static string Label(string? status) => status is not null && Labels.TryGetValue(status, out var l) ? l : status ?? string.Empty;
}

public static class MeetingNoteSources
{
    public const string Mail = "Mail";
    public const string Upload = "Upload";
    public const string Dyktowana = "Dyktowana";
    public const string Panel = "Panel";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Mail] = "z maila",
            [Upload] = "z pliku",
            [Dyktowana] = "podyktowana",
            [Panel] = "z panelu"
        };

    public static string Label(string? source) => source is not null && Labels.TryGetValue(source, out var l) ? l : source ?? string.Empty;
}

public static class MeetingAnalysisStatus
{
    public const string None = "None";
    public const string Queued = "Queued";
    public const string Running = "Running";
    public const string Ready = "Ready";
    public const string Failed = "Failed";

    /// <summary>
    /// Covers the five analysis states from None through Failed, each shown as a short Polish
    /// phrase; for example, Queued shows as "czeka na analizę".
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [None] = "bez analizy",
            [Queued] = "czeka na analizę",
            [Running] = "w analizie",
            [Ready] = "przeanalizowana",
            [Failed] = "analiza nie powiodła się"
        };

    public static string Label(string? status) => status is not null && Labels.TryGetValue(status, out var l) ? l : status ?? string.Empty;
}
