/*
 * Defines the fixed catalogue of schedule delay reasons and the rules that turn a chosen reason
 * into an obstacle category and a responsible party. Each ScheduleDelayReason record pairs a key
 * with a group, an optional category from ObstacleCategories and an optional party from
 * ObstacleParties. Callers look a key up with Find, then pass the record to CategoryFor and
 * PartyFor. The key Inne is the one entry whose category and party depend on the party the user
 * picked.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Powód opóźnienia punktu harmonogramu: klucz, etykieta, grupa, kategoria przeszkody
/// i strona odpowiedzialna. LegacyReason to odpowiadająca mu dawna wartość.
/// </summary>
public sealed record ScheduleDelayReason(
    string Key,
    string Label,
    string Group,          // "GW" | "Zamawiajacy" | "Niezalezne" | "Nasze" | "Neutralne"
    string? Category,      // kategoria przeszkody; null = bez przeszkody
    string? Party,         // strona odpowiedzialna; null = brak lub wybór użytkownika
    bool DescriptionRequired,
    string? LegacyReason = null
    )
{
    /// <summary>
    /// True for the three groups on the GW side; for every entry in All these are also exactly the
    /// entries with a non-null Category.
    /// </summary>
    public bool ToGw => Group is "GW" or "Zamawiajacy" or "Niezalezne";
    /// <summary>
    /// Reads only the fixed Category, so it is false for Inne even though CategoryFor can still
    /// return a category for Inne.
    /// </summary>
    public bool CreatesObstacle => Category is not null;
}

/// <summary>
/// Holds the reason keys and the ordered list of reasons, with lookups over that list.
/// </summary>
public static class ScheduleDelayReasons
{
    public const string BrakFrontu = "BrakFrontu";
    public const string RobotyInnych = "RobotyInnych";
    public const string Kolizja = "Kolizja";
    public const string DecyzjaGW = "DecyzjaGW";
    public const string MaterialGW = "MaterialGW";
    public const string Warunki = "Warunki";
    public const string WstrzymanieGW = "WstrzymanieGW";
    public const string ZmianaZakresu = "ZmianaZakresu";
    public const string Dokumentacja = "Dokumentacja";
    public const string Projektant = "Projektant";
    public const string Inwestor = "Inwestor";
    public const string OdbiorNadzoru = "OdbiorNadzoru";
    public const string Pogoda = "Pogoda";
    public const string SilaWyzsza = "SilaWyzsza";
    public const string Urzad = "Urzad";
    public const string NaszePoprzedzajace = "NaszePoprzedzajace";
    public const string BrakLudzi = "BrakLudzi";
    public const string Sprzet = "Sprzet";
    public const string Dostawa = "Dostawa";
    public const string Podwykonawca = "Podwykonawca";
    public const string Poprawki = "Poprawki";
    public const string Kolejnosc = "Kolejnosc";
    public const string KorektaPlanu = "KorektaPlanu";
    public const string UzgodnioneZGW = "UzgodnioneZGW";
    public const string Szybciej = "Szybciej";
    public const string Inne = "Inne";
    /// <summary>
    /// BezPowodu has no entry in All, so Find returns null for it and IsValid returns false.
    /// </summary>
    public const string BezPowodu = "BezPowodu";

    /// <summary>
    /// List order is GW group (8), Zamawiajacy (4), Niezalezne (3), Nasze (8), Neutralne (3),
    /// giving 26 entries. Only the Nasze and Neutralne entries carry a LegacyReason and have a null
    /// Category. Some legacy values repeat, such as "Zasoby" for four reasons.
    /// </summary>
    public static readonly IReadOnlyList<ScheduleDelayReason> All = new List<ScheduleDelayReason>
    {
        new(BrakFrontu, "Brak frontu robót", "GW", ObstacleCategories.BrakFrontu, ObstacleParties.Zleceniodawca, true),
        new(RobotyInnych, "Nieskończone roboty innego wykonawcy", "GW", ObstacleCategories.BrakFrontu, ObstacleParties.Zleceniodawca, true),
        new(Kolizja, "Kolizja z innym wykonawcą", "GW", ObstacleCategories.KolizjaBranzowa, ObstacleParties.Zleceniodawca, true),
        new(DecyzjaGW, "Brak decyzji lub akceptacji GW", "GW", ObstacleCategories.BrakDecyzji, ObstacleParties.Zleceniodawca, true),
        new(MaterialGW, "Brak materiałów od GW", "GW", ObstacleCategories.BrakMaterialu, ObstacleParties.Zleceniodawca, true),
        new(Warunki, "Brak mediów, zaplecza lub dźwigu", "GW", ObstacleCategories.BrakWarunkow, ObstacleParties.Zleceniodawca, true),
        new(WstrzymanieGW, "Wstrzymanie robót przez GW", "GW", ObstacleCategories.Wstrzymanie, ObstacleParties.Zleceniodawca, true),
        new(ZmianaZakresu, "Zmiana zakresu lub roboty dodatkowe", "GW", ObstacleCategories.ZmianaZakresu, ObstacleParties.Zleceniodawca, true),
        new(Dokumentacja, "Brak lub zmiana dokumentacji", "Zamawiajacy", ObstacleCategories.BrakDokumentacji, ObstacleParties.Projektant, true),
        new(Projektant, "Czekamy na projektanta", "Zamawiajacy", ObstacleCategories.BrakDecyzji, ObstacleParties.Projektant, true),
        new(Inwestor, "Czekamy na inwestora", "Zamawiajacy", ObstacleCategories.BrakDecyzji, ObstacleParties.Inwestor, true),
        new(OdbiorNadzoru, "Brak odbioru nadzoru", "Zamawiajacy", ObstacleCategories.BrakDecyzji, ObstacleParties.Nadzor, true),
        new(Pogoda, "Pogoda", "Niezalezne", ObstacleCategories.Pogoda, ObstacleParties.Inny, true),
        new(SilaWyzsza, "Siła wyższa", "Niezalezne", ObstacleCategories.SilaWyzsza, ObstacleParties.Inny, true),
        new(Urzad, "Decyzja urzędu lub gestora sieci", "Niezalezne", ObstacleCategories.Urzad, ObstacleParties.Inny, true),
        new(NaszePoprzedzajace, "Opóźnione nasze roboty poprzedzające", "Nasze", null, ObstacleParties.My, false, "KorektaPlanu"),
        new(BrakLudzi, "Brak ludzi", "Nasze", null, ObstacleParties.My, false, "Zasoby"),
        new(Sprzet, "Awaria lub brak sprzętu", "Nasze", null, ObstacleParties.My, false, "Zasoby"),
        new(Dostawa, "Opóźniona dostawa", "Nasze", null, ObstacleParties.Dostawca, false, "Zasoby"),
        new(Podwykonawca, "Opóźnienie podwykonawcy", "Nasze", null, ObstacleParties.Podwykonawca, false, "Zasoby"),
        new(Poprawki, "Roboty poprawkowe", "Nasze", null, ObstacleParties.My, false, "RobotyPoprawkowe"),
        new(Kolejnosc, "Zmiana kolejności prac", "Nasze", null, ObstacleParties.My, false, "Priorytety"),
        new(KorektaPlanu, "Korekta planu", "Nasze", null, ObstacleParties.My, false, "KorektaPlanu"),
        new(UzgodnioneZGW, "Uzgodnione z GW", "Neutralne", null, null, false, "UzgodnioneZGW"),
        new(Szybciej, "Szybciej niż w planie", "Neutralne", null, ObstacleParties.My, false, "Przyspieszenie"),
        new(Inne, "Inne", "Neutralne", null, null, true, "Inne"),
    };

    /// <summary>
    /// Scans All in list order with an ordinal, case-sensitive comparison, so "pogoda" does not
    /// find Pogoda. A null key returns null without scanning.
    /// </summary>
    public static ScheduleDelayReason? Find(string? key) =>
        key is null ? null : All.FirstOrDefault(r => string.Equals(r.Key, key, StringComparison.Ordinal));

    public static bool IsValid(string? key) => Find(key) is not null;

    /// <summary>
    /// Returns the reason's fixed category when it has one, e.g. Pogoda gives "Pogoda".
    /// </summary>
    public static string? CategoryFor(ScheduleDelayReason reason, string? party)
    {
        if (reason.Category is { } c)
        {
            return c;
        }

        // For Inne a category appears only when the party is foreign or Inny. Inne with Inwestor
        // gives "Inne", Inne with My gives null, so no obstacle is created. Every other reason
        // without a category gives null.
        return reason.Key == Inne && (ObstacleParties.IsForeign(party) || party == ObstacleParties.Inny)
            ? Inne
            : null;
    }

    /// <summary>
    /// For Inne the user's choice is kept only if ObstacleParties.IsValid accepts it, so null or an
    /// unknown string falls back to My.
    /// </summary>
    public static string PartyFor(ScheduleDelayReason reason, string? chosenParty)
    {
        if (reason.Key == Inne)
        {
            return ObstacleParties.IsValid(chosenParty) ? chosenParty! : ObstacleParties.My;
        }

        // Fixed party of the reason; UzgodnioneZGW has none and yields an empty string rather than
        // null.
        return reason.Party ?? string.Empty;
    }
}
