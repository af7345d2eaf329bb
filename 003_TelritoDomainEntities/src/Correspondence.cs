/*
 * Defines small records for key points and correspondence participants, plus static vocabularies
 * of string codes for correspondence rank, direction, link kind, link source and key-point kind.
 * Three of these vocabularies pair their constants with a Polish display-label map, an IsValid
 * check and a Label lookup that falls back to a default for null or unknown codes. Rank and link
 * source also map codes to a numeric weight or priority, and two helpers translate codes from
 * other vocabularies (letter direction, claim category).
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Kind is a plain string and is not checked here; the three trailing values default to null, so a
/// key point carries a date, amount or owning party only when one is given.
/// </summary>
public sealed record KeyPoint(
    int Ordinal,
    string Kind,
    string Label,
    string Quote,
    DateOnly? DateValue      = null,
    decimal?  AmountValue    = null,
    string?   OwnerParty     = null);

public sealed record CorrespondencePerson(string Name, string Email, string Company);

/// <summary>Ranga korespondencji: pismo &gt; wiadomość &gt; notatka.</summary>
public static class CorrespondenceRanks
{
    public const string Pismo = "Pismo", Wiadomosc = "Wiadomosc", Notatka = "Notatka";
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
        { [Pismo] = "pismo", [Wiadomosc] = "wiadomość", [Notatka] = "notatka" };
    /// <summary>
    /// Matching is ordinal and case-sensitive, so lowercase "pismo" is invalid; null simply yields
    /// false.
    /// </summary>
    public static bool IsValid(string rank) => rank is Pismo or Wiadomosc or Notatka;
    /// <summary>
    /// Null or unknown ranks fall back to the Wiadomosc label, so the result is never null.
    /// </summary>
    public static string Label(string rank) => rank is not null && Labels.TryGetValue(rank, out var l) ? l : Labels[Wiadomosc];
    /// <summary>
    /// Notatka, unknown codes and null all get 0.5, keeping the order pismo &gt; wiadomość &gt;
    /// notatka.
    /// </summary>
    public static double Weight(string rank) => rank switch { Pismo => 1.0, Wiadomosc => 0.7, _ => 0.5 };
}

/// <summary>Kierunek zdarzenia względem zleceniodawcy.</summary>
public static class CorrespondenceDirections
{
    public const string In = "In", Out = "Out", Internal = "Internal";
    public static bool IsValid(string d) => d is In or Out or Internal;
    /// <summary>
    /// Only an exact match with LetterDirections.Wychodzace yields Out; null or any other value
    /// yields In, so this never returns Internal.
    /// </summary>
    public static string FromLetter(string? letterDirection) =>
        letterDirection == LetterDirections.Wychodzace ? Out : In;
}

/// <summary>Typ powiązania między pozycjami korespondencji.</summary>
public static class CorrespondenceLinkKinds
{
    public const string Nawiazuje = "Nawiazuje", Ponagla = "Ponagla", Odpowiada = "Odpowiada", Przekazuje = "Przekazuje", Cytuje = "Cytuje";
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
        { [Nawiazuje] = "nawiązuje do", [Ponagla] = "ponagla", [Odpowiada] = "odpowiada na", [Przekazuje] = "przekazuje", [Cytuje] = "cytuje" };
    public static bool IsValid(string? k) => k is not null && Labels.ContainsKey(k);
    /// <summary>
    /// Null or unknown kinds fall back to the "nawiązuje do" label.
    /// </summary>
    public static string Label(string? k) => k is not null && Labels.TryGetValue(k, out var l) ? l : Labels[Nawiazuje];
}

/// <summary>Źródło wiązania. Wiązanie ręczne (User) ma najwyższy priorytet.</summary>
public static class CorrespondenceLinkSources
{
    public const string Header = "Header", RefMatch = "RefMatch", Thread = "Thread", Ai = "Ai", User = "User";
    public static bool IsValid(string? s) => s is Header or RefMatch or Thread or Ai or User;
    /// <summary>
    /// Null or unknown sources get 0, below every valid source; for example a Header link (90)
    /// outranks a Thread link (70).
    /// </summary>
    public static int Priority(string? s) => s switch { User => 100, Header => 90, RefMatch => 80, Thread => 70, Ai => 50, _ => 0 };
}

/// <summary>Rodzaje punktów kluczowych sprawy.</summary>
public static class KeyPointKinds
{
    public const string Zadanie = "Zadanie", Ustalenie = "Ustalenie", Termin = "Termin",
                        NaszeZobowiazanie = "NaszeZobowiazanie", IchZobowiazanie = "IchZobowiazanie",
                        Pytanie = "Pytanie", Informacja = "Informacja";
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
        { [Zadanie] = "Żądanie", [Ustalenie] = "Ustalenie", [Termin] = "Termin",
          [NaszeZobowiazanie] = "Nasze zobowiązanie", [IchZobowiazanie] = "Ich zobowiązanie",
          [Pytanie] = "Pytanie", [Informacja] = "Informacja" };
    public static bool IsValid(string? k) => k is not null && Labels.ContainsKey(k);
    public static string Label(string? k) => k is not null && Labels.TryGetValue(k, out var l) ? l : Labels[Informacja];
    /// <summary>
    /// Every category other than Terminowe and Informacyjne, including unknown ones, becomes
    /// Zadanie.
    /// </summary>
    public static string FromClaimCategory(string category) => category switch
    { ClaimCategories.Terminowe => Termin, ClaimCategories.Informacyjne => Informacja, _ => Zadanie };
}
