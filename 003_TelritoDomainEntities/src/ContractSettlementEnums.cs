/*
 * Holds the string constants stored in the settlement entities, grouped by field, with IsValid
 * checks and Polish display labels. IsValid uses constant patterns, so the comparison is exact and
 * case-sensitive, and null gives false. No Label helper throws on unknown or null input. Most fall
 * back to a default label. ProtocolStatus and SettlementChangeKinds instead return the value
 * unchanged, or "-" for null.
 */
namespace Telrito.Domain.Entities;

// Stałe rozliczeń.

// Kierunek rozliczenia.
public static class SettlementDirections
{
    public const string Przychod = "Przychod";
    public const string Koszt = "Koszt";

    public static bool IsValid(string d) => d is Przychod or Koszt;

    /// <summary>
    /// Any value other than Przychod, including null or a different casing, gets the cost-side
    /// label.
    /// </summary>
    public static string Label(string d) => d == Przychod
        ? "przychód (GW)"
        : "koszt (podwykonawca)";
}
// Tryb pozycji.
public static class SettlementModes
{
    public const string Ryczalt = "Ryczalt";
    public const string Obmiar = "Obmiar";

    public static bool IsValid(string m) => m is Ryczalt or Obmiar;

    public static string Label(string m) => m == Obmiar ? "obmiar" : "ryczałt";
}

public static class RetentionBases
{
    public const string Netto = "Netto";
    public const string Brutto = "Brutto";

    public static bool IsValid(string b) => b is Netto or Brutto;
}

public static class SettlementPeriods
{
    public const string Miesiac = "Miesiac";
    public const string Kwartal = "Kwartal";
    public const string Dowolny = "Dowolny";

    public static bool IsValid(string p) => p is Miesiac or Kwartal or Dowolny;
}

// Pochodzenie pozycji w zestawie.
public static class SettlementItemSources
{
    public const string Manual = "Manual";
    public const string Import = "Import";
    public const string Agreement = "Agreement";
    public const string Amendment = "Amendment";
    public const string Protocol = "Protocol";

    /// <summary>
    /// Manual has no case of its own: it and any unknown value fall to the default label.
    /// </summary>
    public static string Label(string s) => s switch
    {
        Import => "z importu",
        Agreement => "z umowy",
        Amendment => "z aneksu",
        Protocol => "z protokołu",
        _ => "ręcznie"
    };
}

// Rodzaj protokołu i cykl życia.
public static class ProtocolKinds
{
    public const string Przerobowy = "Przerobowy";
    public const string Koncowy = "Koncowy";

    public static bool IsValid(string k) => k is Przerobowy or Koncowy;

    public static string Label(string k) => k == Koncowy ? "końcowy" : "przerobowy";
}

public static class ProtocolStatus
{
    public const string Szkic = "Szkic";
    public const string Zlozony = "Zlozony";
    public const string Zatwierdzony = "Zatwierdzony";
    public const string Odrzucony = "Odrzucony";

    public static bool IsValid(string s) =>
        s is Szkic or Zlozony or Zatwierdzony or Odrzucony;

    /// <summary>
    /// An unknown status comes back unchanged, so "Archiwum" yields "Archiwum", and null yields
    /// "-".
    /// </summary>
    public static string Label(string s) => s switch
    {
        Szkic => "szkic",
        Zlozony => "złożony",
        Zatwierdzony => "zatwierdzony",
        Odrzucony => "odrzucony",
        _ => s ?? "-"
    };
}

/// <summary>
/// The three constants match the quantity, percentage and value columns of SettlementLine.
/// </summary>
public static class LineInputKinds
{
    public const string Qty = "Qty";
    public const string Pct = "Pct";
    public const string Value = "Value";

    public static bool IsValid(string k) => k is Qty or Pct or Value;
}

public static class InvoiceStatus
{
    public const string Oczekuje = "Oczekuje";
    public const string Zaplacona = "Zaplacona";
    public const string Sporna = "Sporna";

    public static bool IsValid(string s) => s is Oczekuje or Zaplacona or Sporna;

    /// <summary>
    /// Unknown and null statuses get the same label as Oczekuje.
    /// </summary>
    public static string Label(string s) => s switch
    {
        Zaplacona => "zapłacona",
        Sporna => "sporna",
        _ => "oczekuje"
    };
}

/// <summary>
/// The two overrun constants match the flag names kept in SettlementLine.Flags.
/// </summary>
public static class SettlementChangeKinds
{
    public const string NewItem = "NewItem";
    public const string QtyOverrun = "QtyOverrun";
    public const string ValueOverrun = "ValueOverrun";

    public static string Label(string k) => k switch
    {
        NewItem => "nowa pozycja spoza umowy",
        QtyOverrun => "ilość ponad umowną",
        ValueOverrun => "wartość ponad umowną",
        _ => k ?? "-"
    };
}

public static class SettlementChangeStatus
{
    public const string Otwarta = "Otwarta";
    public const string AneksWToku = "AneksWToku";
    public const string Wdrozona = "Wdrozona";
    public const string Odrzucona = "Odrzucona";

    /// <summary>
    /// Only the three non-default statuses are matched; Otwarta and any other value, null included,
    /// get the open label.
    /// </summary>
    public static string Label(string s) => s switch
    {
        AneksWToku => "aneks w toku",
        Wdrozona => "wdrożona aneksem",
        Odrzucona => "odrzucona",
        _ => "otwarta"
    };
}
