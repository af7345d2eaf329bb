/*
 * Describes an obstacle recorded against a schedule task and the string dictionaries its text
 * fields draw on. ScheduleObstacle stores category, party and status as plain strings.
 * ObstacleCategories, ObstacleParties and ObstacleStatus supply the allowed constants, display
 * labels and checks for them. The two FromText methods suggest a category and a party from free
 * text by substring matching on lower-cased input.
 */
using System.Text.RegularExpressions;

namespace Telrito.Domain.Entities;

/// <summary>
/// Przeszkoda na punkcie harmonogramu: kategoria, strona odpowiedzialna, okres trwania
/// oraz ślad zgłoszenia (pismo, mail, odpowiedź).
/// </summary>
public class ScheduleObstacle
{
    /// <summary>
    /// A new instance gets a fresh id and a UTC ReportedAt and UpdatedAt at construction, not at
    /// save time.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ScheduleId { get; set; }
    public Guid TaskId { get; set; }
    public Guid ContractId { get; set; }
    public string Source { get; set; } = "Panel";
    public DateTime ReportedAt { get; set; } = DateTime.UtcNow;
    public Guid? ReportedByUserId { get; set; }
    /// <summary>Kategoria: BrakFrontu, BrakDecyzji, BrakDokumentacji,
    /// KolizjaBranzowa, BrakMaterialu, OpoznieniePW, WlasneZasoby, Pogoda, SilaWyzsza, BrakWarunkow,
    /// Wstrzymanie, ZmianaZakresu, Urzad, Inne.</summary>
    public string Category { get; set; } = "Inne";
    public string? CausedByName { get; set; }
    public Guid? CausedBySubcontractorId { get; set; }
    /// <summary>Strona odpowiedzialna: My | Zleceniodawca | Inwestor | Nadzor | Projektant | Podwykonawca | Dostawca | Inny.</summary>
    public string CausedByParty { get; set; } = "My";
    public DateOnly StartedOn { get; set; }
    /// <summary>Null = trwa (open).</summary>
    public DateOnly? EndedOn { get; set; }
    public string Description { get; set; } = string.Empty;
    /// <summary>Otwarta | Zgloszona | Potwierdzona | Sporna | Zamknieta.</summary>
    public string Status { get; set; } = "Otwarta";
    public DateOnly? ExpectedUnblockOn { get; set; }
    public DateOnly? NoticeDueOn { get; set; }
    public bool HeardFromSubcontractor { get; set; }
    public string? NoticeRef { get; set; }
    public Guid? NoticeReplyId { get; set; }
    public Guid? NoticeMailMessageId { get; set; }
    public Guid? NoticeLetterId { get; set; }
    public DateTime? NoticeDraftCopiedAt { get; set; }
    public DateTime? NoticeSentAt { get; set; }
    public Guid? ClaimLetterId { get; set; }
    public Guid? TopicEntryId { get; set; }
    public bool Verified { get; set; }
    public Guid? VerifiedByUserId { get; set; }
    public DateTime? VerifiedAt { get; set; }
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>Słownik nadrzędny Category.</summary>
public static class ObstacleCategories
{
    public const string BrakFrontu = "BrakFrontu";
    public const string BrakDecyzji = "BrakDecyzji";
    public const string BrakDokumentacji = "BrakDokumentacji";
    public const string KolizjaBranzowa = "KolizjaBranzowa";
    public const string BrakMaterialu = "BrakMaterialu";
    public const string OpoznieniePW = "OpoznieniePW";
    public const string WlasneZasoby = "WlasneZasoby";
    public const string Pogoda = "Pogoda";
    public const string SilaWyzsza = "SilaWyzsza";
    public const string BrakWarunkow = "BrakWarunkow";
    public const string Wstrzymanie = "Wstrzymanie";
    public const string ZmianaZakresu = "ZmianaZakresu";
    public const string Urzad = "Urzad";
    public const string Inne = "Inne";

    /// <summary>
    /// Order here is the order callers get when listing categories; IsValid relies on this array,
    /// so a new constant must also be added here.
    /// </summary>
    public static readonly string[] All =
    [
        BrakFrontu, BrakDecyzji, BrakDokumentacji, KolizjaBranzowa,
        BrakMaterialu, OpoznieniePW, WlasneZasoby,
        Pogoda, SilaWyzsza, BrakWarunkow,
        Wstrzymanie, ZmianaZakresu, Urzad,
        Inne
    ];

    /// <summary>
    /// Array Contains uses ordinal string equality, so case must match exactly.
    /// </summary>
    public static bool IsValid(string? c) => c is not null && All.Contains(c);

    /// <summary>
    /// Any value not matched, including an unknown string, falls through to "inne".
    /// </summary>
    public static string Label(string c) => c switch
    {
        BrakFrontu => "brak frontu robót",
        BrakDecyzji => "brak decyzji / uzgodnienia",
        BrakDokumentacji => "brak dokumentacji",
        KolizjaBranzowa => "kolizja branżowa",
        BrakMaterialu => "brak materiału / dostawy",
        OpoznieniePW => "opóźnienie podwykonawcy",
        WlasneZasoby => "własne zasoby (awaria, brak ludzi)",
        Pogoda => "pogoda",
        SilaWyzsza => "siła wyższa",
        BrakWarunkow => "brak mediów, zaplecza lub dźwigu",
        Wstrzymanie => "wstrzymanie robót",
        ZmianaZakresu => "zmiana zakresu, roboty dodatkowe",
        Urzad => "decyzja urzędu lub gestora sieci",
        _ => "inne"
    };

    /// <summary>Trzy kategorie z oknem zgłoszeniowym.</summary>
    public static bool IsNotification(string? c) =>
        c is Pogoda or SilaWyzsza or Urzad;

    /// <summary>Proponuje kategorię na podstawie słów w treści.</summary>
    public static string? FromText(string? text, IEnumerable<string>? subcontractorNames = null)
    {
        // Null, empty and whitespace-only text all yield no suggestion.
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        // The text is lower-cased once with invariant rules, and each name is lower-cased inside
        // the check, so matching ignores case.
        var t = text.ToLowerInvariant();
        // Subcontractor names win over every keyword. Names of two characters or fewer are skipped
        // so short fragments do not match everywhere. With a name "Abc" and text "Abc nie
        // dojechał" the result is OpoznieniePW.
        if (subcontractorNames is not null
            && subcontractorNames.Any(n => n.Length > 2 && t.Contains(n.ToLowerInvariant())))
        {
            return OpoznieniePW;
        }

        // Checks run in this order and the first hit returns. "brak frontu, deszcz" gives
        // BrakFrontu, not Pogoda. The keywords are substrings, so any word containing the stem
        // matches.
        if (t.Contains("front")) return BrakFrontu;
        if (t.Contains("projektant") || t.Contains("decyzj") || t.Contains("uzgodni") || t.Contains("akceptac")) return BrakDecyzji;
        if (t.Contains("dokumentac") || t.Contains("rysun") || t.Contains("projekt wykonawcz")) return BrakDokumentacji;
        if (t.Contains("koliz") || t.Contains("inna branż") || t.Contains("innych branż")) return KolizjaBranzowa;
        if (t.Contains("deszcz") || t.Contains("mróz") || t.Contains("mroz") || t.Contains("pogod") || t.Contains("opad") || t.Contains("wiatr")) return Pogoda;
        if (t.Contains("dostaw") || t.Contains("materia")) return BrakMaterialu;
        if (t.Contains("podwykonawc")) return OpoznieniePW;
        if (t.Contains("awari") || t.Contains("brak ludzi") || t.Contains("brygad")) return WlasneZasoby;

        // Text with no known stem returns null rather than Inne, leaving the choice to the caller.
        return null;
    }
}

/// <summary>Słownik nadrzędny CausedByParty.</summary>
public static class ObstacleParties
{
    public const string My = "My";
    public const string Zleceniodawca = "Zleceniodawca";
    public const string Inwestor = "Inwestor";
    public const string Nadzor = "Nadzor";
    public const string Projektant = "Projektant";
    public const string Podwykonawca = "Podwykonawca";
    public const string Dostawca = "Dostawca";
    public const string Inny = "Inny";

    public static readonly string[] All =
        [My, Zleceniodawca, Inwestor, Nadzor, Projektant, Podwykonawca, Dostawca, Inny];

    /// <summary>
    /// Same ordinal, case-sensitive membership check as for categories.
    /// </summary>
    public static bool IsValid(string? p) => p is not null && All.Contains(p);

    /// <summary>
    /// Only these four parties count as foreign. My, Podwykonawca, Dostawca and Inny do not, which
    /// is why CategoryFor tests Inny separately.
    /// </summary>
    public static bool IsForeign(string? p) =>
        p is Zleceniodawca or Inwestor or Nadzor or Projektant;

    /// <summary>Pełna etykieta.</summary>
    public static string Label(string p) => p switch
    {
        My => "my",
        Zleceniodawca => "generalny wykonawca / zamawiający",
        Inwestor => "inwestor",
        Nadzor => "nadzór inwestorski",
        Projektant => "projektant",
        Podwykonawca => "nasz podwykonawca",
        Dostawca => "dostawca",
        _ => "inna strona"
    };

    /// <summary>Krótka etykieta na chip.</summary>
    public static string Short(string p) => p switch
    {
        My => "my",
        Zleceniodawca => "GW",
        Inwestor => "inwestor",
        Nadzor => "nadzór",
        Projektant => "projektant",
        Podwykonawca => "PW",
        Dostawca => "dostawca",
        _ => "inna strona"
    };

    /// <summary>Odgaduje stronę z tekstu; tylko przy jednoznacznym tropie.</summary>
    public static string? FromText(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        var t = text.ToLowerInvariant();
        // Each party is added at most once, so hits counts distinct parties that matched.
        var hits = new List<string>();
        // "gw" must stand as a word after a space or at the text start, so "gwarancja" is no hit.
        // "gw" after punctuation without a space is missed.
        if (Regex.IsMatch(t, @"(^| )gw\b") || t.Contains("generaln") || t.Contains("zamawiaj") || t.Contains("zleceniodawc"))
        {
            hits.Add(Zleceniodawca);
        }

        if (t.Contains("inwestor"))
        {
            hits.Add(Inwestor);
        }

        // Both spellings of the phrase are checked, so text typed without Polish diacritics still
        // matches.
        if (t.Contains("nadz") || t.Contains("inspektor") || t.Contains("inżynier kontraktu") || t.Contains("inzynier kontraktu"))
        {
            hits.Add(Nadzor);
        }

        if (t.Contains("projektant")) hits.Add(Projektant);
        if (t.Contains("podwykonawc")) hits.Add(Podwykonawca);
        if (t.Contains("dostawc")) hits.Add(Dostawca);

        // A guess is returned only when exactly one party matched. "inwestor i projektant" hits
        // two and returns null, and no hit also returns null.
        return hits.Distinct().Count() == 1 ? hits[0] : null;
    }
}

public static class ObstacleStatus
{
    public const string Otwarta = "Otwarta";
    public const string Zgloszona = "Zgloszona";
    public const string Potwierdzona = "Potwierdzona";
    public const string Sporna = "Sporna";
    public const string Zamknieta = "Zamknieta";

    /// <summary>
    /// An unknown status is shown as its raw value, and null as an empty string.
    /// </summary>
    public static string Label(string s) => s switch
    {
        Otwarta => "otwarta",
        Zgloszona => "zgłoszona GW",
        Potwierdzona => "potwierdzona",
        Sporna => "sporna",
        Zamknieta => "zamknięta",
        _ => s ?? ""
    };
}
