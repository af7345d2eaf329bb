namespace Telrito.Domain.Entities;

/// <summary>
/// Decyzja o wpływie opóźnienia na harmonogram — z uzasadnieniem.
/// Źródło: zdarzenie strony obcej, ustąpienie przeszkody albo
/// świadoma zmiana terminu z poziomu zadania (<see cref="ScheduleImpactTriggers.Reczna"/>).
/// </summary>
public class ScheduleImpactDecision
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ScheduleId { get; set; }
    public Guid ContractId { get; set; }
    /// <summary>
    /// TriggerKind must pass ScheduleImpactTriggers.IsValid; the default treats the trigger as an
    /// outside party's delay.
    /// </summary>
    public string TriggerKind { get; set; } = ScheduleImpactTriggers.Zewnetrzne;
    /// <summary>
    /// TriggerTaskId holds the id of the log entry that caused the decision, not the id of a task.
    /// </summary>
    public Guid TriggerTaskId { get; set; }     // wpis dziennika przyczyny
    public int DelayWorkDays { get; set; } = 0;
    public string? Party { get; set; }          // id listy ustawień settings:party_list
    public Guid? ObstacleId { get; set; }
    /// <summary>
    /// DirectTaskId is the task hit first, and the others follow through dependencies.
    /// </summary>
    public Guid DirectTaskId { get; set; }
    /// <summary>
    /// ImpactJson maps a task id to its shift in working days, for example {"&lt;id&gt;": 3} for
    /// three days later; "{}" means no task is affected.
    /// </summary>
    public string ImpactJson { get; set; } = "{}";  // { taskId: workDaysDelta }
    /// <summary>
    /// Option stays null until the decision is made.
    /// </summary>
    public string? Option { get; set; }
    /// <summary>
    /// ChosenEnd is used only when Option is Inaczej.
    /// </summary>
    public DateOnly? ChosenEnd { get; set; }    // data z poziomu zadania (ScheduleImpactOptions.Inaczej)
    public Guid? BatchId { get; set; }
    public string? Note { get; set; }
    public Guid? TopicEntryId { get; set; }     // zapis w temacie utworzony razem z decyzją
    /// <summary>
    /// DecidedAt and DismissedAt together separate decided, dismissed and still-open decisions; an
    /// open decision has both set to null.
    /// </summary>
    public Guid? DecidedByUserId { get; set; }
    public DateTime? DecidedAt { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? DismissedAt { get; set; }   // odrzucenie decyzji
}

/// <summary>Co uruchomiło decyzję — to samo
/// przeliczenie wpływu, różni się tylko źródłem przyczyny.</summary>
public static class ScheduleImpactTriggers
{
    public const string Zewnetrzne = "Zewnetrzne";
    public const string Przeszkoda = "Przeszkoda";
    // Zmiana terminu z poziomu zadania nie jest opóźnieniem od strony obcej
    // ani przeszkodą z dziennika budowy — to świadoma decyzja o dacie.
    public const string Reczna = "Reczna";

    /// <summary>
    /// The three triggers go through the same impact calculation and differ only in where the cause
    /// comes from.
    /// </summary>
    public static bool IsValid(string k) => k is Zewnetrzne or Przeszkoda or Reczna;

    public static string Label(string k) => k switch
    {
        Przeszkoda => "przeszkoda ustąpiła",
        Reczna => "zmiana terminu",
        _ => "strona obca z opóźnieniem",
    };
}

/// <summary>Opcje decyzji o wpływie.</summary>
public static class ScheduleImpactOptions
{
    public const string WTerminie = "WTerminie";
    public const string TyleSamo = "TyleSamo";
    public const string Inaczej = "Inaczej";

    public static bool IsValid(string o) => o is WTerminie or TyleSamo or Inaczej;

    /// <summary>
    /// An unknown option is shown as its raw code, and null becomes an empty string.
    /// </summary>
    public static string Label(string o) => o switch
    {
        WTerminie => "wyrobimy się w terminie",
        TyleSamo => "potrzebujemy tyle samo czasu",
        Inaczej => "własna data",
        _ => o ?? string.Empty,
    };
}

/// <summary>
/// Kod przyczyny — ciągi znaków, nie liczby.
/// </summary>
public static class ScheduleCauseKinds
{
    public const string Przeszkoda = "Przeszkoda";
    public const string DecyzjaWlasna = "DecyzjaWlasna";
    public const string Uzgodnione = "Uzgodnione";
    public const string Przyspieszenie = "Przyspieszenie";
    public const string TempoRobot = "TempoRobot";
    public const string Poprzednik = "Poprzednik";
    public const string Import = "Import";
    public const string BezPrzyczyny = "BezPrzyczyny";

    /// <summary>
    /// Unknown or missing codes are shown as "bez przyczyny w dzienniku".
    /// </summary>
    public static string Label(string k) => k switch
    {
        Przeszkoda => "przeszkoda",
        DecyzjaWlasna => "nasza decyzja",
        Uzgodnione => "uzgodnione z GW",
        Przyspieszenie => "przyspieszenie",
        TempoRobot => "tempo robót",
        Poprzednik => "po poprzedniku",
        Import => "z importu",
        _ => "bez przyczyny w dzienniku",
    };

}

/// <summary>
/// Jak często przegląd daty. Ciąg znaków, nie liczba.
/// </summary>
public static class ReviewFrequencies
{
    public const string Tygodniowo = "Tygodniowo";
    public const string Co2Tygodnie = "Co2Tygodnie";
    public const string DwaRazy = "DwaRazy";
    public const string Codziennie = "Codziennie";

    /// <summary>
    /// The schedule for each frequency is not set in this class.
    /// </summary>
    public static bool IsValid(string f) =>
        f is Tygodniowo or Co2Tygodnie or DwaRazy or Codziennie;

    /// <summary>
    /// An unknown value is shown as weekly.
    /// </summary>
    public static string Label(string f) => f switch
    {
        Co2Tygodnie => "co 2 tygodnie",
        DwaRazy => "2 razy w tygodniu",
        Codziennie => "codziennie w dni robocze",
        _ => "co tydzień",
    };

    public static readonly string[] All =
    {
        Tygodniowo, Co2Tygodnie, DwaRazy, Codziennie,
    };
}

/// <summary>
/// Co dzieje się z zadaniem, gdy przychodzi wpis w dzienniku.
/// Ciąg znaków.
/// </summary>
public static class ReportModes
{
    public const string PoPrzegladzie = "PoPrzegladzie";
    public const string Termin = "Termin";
    public const string Wylaczony = "Wylaczony";
    public static bool IsValid(string m) =>
        m is PoPrzegladzie or Termin or Wylaczony;
}

/// <summary>
/// Grupy stron winnych opóźnienia. Ciąg znaków.
/// </summary>
public static class DelayReasonGroups
{
    public const string GW = "GW";
    public const string Zamawiajacy = "Zamawiajacy";
    public const string Niezalezne = "Niezalezne";
    public const string Nasze = "Nasze";
    public const string Neutralne = "Neutralne";

    /// <summary>Strony należące do danej grupy.</summary>
    public static IReadOnlyList<string> OtherParties(string g) => g switch
    {
        GW => new[] { ObstacleParties.Zleceniodawca },
        Zamawiajacy => new[] { ObstacleParties.Inwestor, ObstacleParties.Nadzor, ObstacleParties.Projektant },
        Niezalezne => new[] { ObstacleParties.Inny },
        Nasze => new[] { ObstacleParties.My },
        _ => Array.Empty<string>(),
    };

    public static string Label(string g) => g switch
    {
        GW => "Po stronie GW",
        Zamawiajacy => "Po stronie inwestora, nadzoru albo projektanta",
        Niezalezne => "Niezależne od stron",
        Nasze => "Po naszej stronie",
        _ => "Bez winy stron",
    };

    /// <summary>
    /// All fixes the display order of the groups, with Neutralne last.
    /// </summary>
    public static readonly string[] All = { GW, Zamawiajacy, Niezalezne, Nasze, Neutralne };
}
