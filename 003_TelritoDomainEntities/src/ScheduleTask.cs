/*
 * Models a schedule task as a WBS tree node and defines the string code sets for its kind, status,
 * computed state and engine flags. Planned, actual, forecast and baseline dates sit side by side
 * as nullable DateOnly values. Computed results such as IsCritical, TotalFloatDays and
 * RemainingWorkDays are stored on the same entity as user-edited fields. Touch is the entity's
 * only behaviour and stamps the last editor. Most Label switches fall back to a default label for
 * unknown codes, while flag labels return the code unchanged.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Zadanie harmonogramu — element drzewa WBS. Data wyznaczana
/// tylko przez zależności, nie ustawiana z paska.
/// </summary>
public class ScheduleTask
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ScheduleId { get; set; }
    /// <summary>
    /// Initialised with null! to satisfy nullable checks; ScheduleId carries the key until a
    /// schedule object is assigned.
    /// </summary>
    public Schedule Schedule { get; set; } = null!;
    public Guid ContractId { get; set; }
    public Guid? ParentId { get; set; }
    public string Wbs { get; set; } = string.Empty;   // 1.2.3, z listy
    public int SortOrder { get; set; }
    /// <summary>
    /// Tree position is kept in four places (ParentId, Wbs, SortOrder, Depth), so moving a task
    /// means updating them together or they will disagree.
    /// </summary>
    public int Depth { get; set; }
    public int ShortNo { get; set; }
    public string TaskKey { get; set; } = string.Empty;  // trwały ciąg znaków do eksportu XML i pomocy AI
    public string Kind { get; set; } = ScheduleTaskKinds.Zadanie;
    public string? ExternalCode { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? ObligorParty { get; set; }         // kogo boli opóźnienie
    /// <summary>
    /// Starts as Planowane; ScheduleTaskStatus.IsValid lists the six accepted codes.
    /// </summary>
    public string Status { get; set; } = ScheduleTaskStatus.Planowane;
    public string? Note { get; set; }
    public DateOnly? PlannedStart { get; set; }
    public DateOnly? PlannedEnd { get; set; }
    public DateOnly? ActualStart { get; set; }
    public DateOnly? ActualEnd { get; set; }
    /// <summary>
    /// The 0–100 range is not checked by this property, so values outside it are stored as given.
    /// </summary>
    public int Percent { get; set; } = 0;          // 0–100
    public DateTime? DeletedAt { get; set; }
    public Guid? DeletedByUserId { get; set; }
    public Guid? AssigneeUserId { get; set; }
    public Guid? SubcontractorId { get; set; }
    public Guid? ExternalContactId { get; set; }
    /// <summary>
    /// A non-nullable string started as null!, so it must be assigned before the task is saved or
    /// read as text.
    /// </summary>
    public string TimelineKey { get; set; } = null!;
    public Guid? PenaltyFactId { get; set; }              // zadanie kamień
    public Guid? IssueId { get; set; }                    // zadanie ← przeszkoda
    public bool NotifySubcontractor { get; set; } = false;

    // Stan obliczony
    public bool IsCritical { get; set; }                 // ścieżka krytyczna
    /// <summary>
    /// Stored with the other computed fields, so it reflects the last computation rather than the
    /// current dates.
    /// </summary>
    public int TotalFloatDays { get; set; }              // rezerwa w dniach
    public DateOnly? ForecastStart { get; set; }         // prognoza startu i końca
    public DateOnly? ForecastEnd { get; set; }
    /// <summary>
    /// Nullable, so "not computed" (null) stays distinct from "no work days left" (0).
    /// </summary>
    public int? RemainingWorkDays { get; set; }          // ile dni roboczych zostało
    // kopia stanu wersji Bazowa — do porównań po dacie
    public DateOnly? BaselineStart { get; set; }
    /// <summary>
    /// Kept next to PlannedStart and PlannedEnd so that planned and baseline dates can be compared
    /// on the same row.
    /// </summary>
    public DateOnly? BaselineEnd { get; set; }
    public DateTime? LastConfirmedAt { get; set; }
    public Guid? LastConfirmedByUserId { get; set; }
    /// <summary>
    /// Nullable; the snooze covers the days up to this date, and null means no snooze.
    /// </summary>
    public DateOnly? SnoozeQuizUntil { get; set; }        // odłożenie pytania do tego dnia
    public Guid CreatedByUserId { get; set; }
    public Guid? UpdatedByUserId { get; set; }           // storno operacji

    /// <summary>
    /// Sets UpdatedAt to the current UTC time and records the caller; Touch(null) clears
    /// UpdatedByUserId, and no other field is changed.
    /// </summary>
    public void Touch(Guid? byUserId) { UpdatedAt = DateTime.UtcNow; UpdatedByUserId = byUserId; }  // właściciel ostatniej zmiany
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Starts at construction time, as CreatedAt does, so a task that was never touched shows about
    /// the same value in both.
    /// </summary>
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

public static class ScheduleTaskKinds
{
    public const string Zadanie = "Zadanie";
    public const string Grupa = "Grupa";
    public const string Kamien = "Kamien";
    public const string Zewnetrzne = "Zewnetrzne";

    /// <summary>
    /// Exact, case-sensitive check against the four kind constants.
    /// </summary>
    public static bool IsValid(string k) => k is Zadanie or Grupa or Kamien or Zewnetrzne;

    /// <summary>
    /// Zadanie and any unknown or null code both give "zadanie".
    /// </summary>
    public static string Label(string k) => k switch
    {
        Grupa => "grupa",
        Kamien => "kamień",
        Zewnetrzne => "zadanie zewnętrzne",
        _ => "zadanie",
    };
}

public static class ScheduleTaskStatus
{
    public const string Planowane = "Planowane";
    public const string WToku = "WToku";
    public const string Zakonczone = "Zakonczone";
    public const string Wstrzymane = "Wstrzymane";
    public const string Anulowane = "Anulowane";
    public const string Usuniete = "Usuniete"; // storno operacji

    /// <summary>
    /// Usuniete is a status value in its own right, separate from the DeletedAt and DeletedByUserId
    /// fields.
    /// </summary>
    public static bool IsValid(string s) => s is Planowane or WToku or Zakonczone or Wstrzymane or Anulowane or Usuniete;

    /// <summary>
    /// An unknown code reads as "planowane", so a bad status looks like a planned task in the
    /// panel.
    /// </summary>
    public static string Label(string s) => s switch
    {
        WToku => "w toku",
        Zakonczone => "zakończone",
        Wstrzymane => "wstrzymane",
        Anulowane => "anulowane",
        Usuniete => "usunięte",
        _ => "planowane",
    };
}

/// <summary>Stan zadania obliczany z faktów — nie mylić z Status.</summary>
public static class ScheduleTaskStates
{
    /// <summary>
    /// Four codes here (Zakonczone, Anulowane, Wstrzymane, Planowane) are the same strings as
    /// status codes, so a bare string does not say which set it came from.
    /// </summary>
    public const string Zakonczone = "Zakonczone";
    public const string Anulowane = "Anulowane";
    public const string Wstrzymane = "Wstrzymane";
    public const string BezTerminu = "BezTerminu";
    public const string ZalegleZakonczenie = "ZalegleZakonczenie";
    public const string KonczyDzis = "KonczyDzis";
    public const string ZalegleRozpoczecie = "ZalegleRozpoczecie";
    public const string StartujeDzis = "StartujeDzis";
    public const string Trwa = "Trwa";
    public const string Nadchodzace = "Nadchodzace";
    public const string Planowane = "Planowane";

    public static string Label(string s) => s switch
    {
        Zakonczone => "zakończone",
        Anulowane => "anulowane",
        Wstrzymane => "wstrzymane",
        BezTerminu => "bez terminu",
        ZalegleZakonczenie => "powinno być zakończone",
        KonczyDzis => "kończy się dziś",
        ZalegleRozpoczecie => "powinno się zacząć",
        StartujeDzis => "zaczyna się dziś",
        Trwa => "trwa",
        Nadchodzace => "zbliża się",
        _ => "planowane",
    };

    /// <summary>Poziom do koloru.</summary>
    public static string Level(string s) => s switch
    {
        ZalegleZakonczenie or ZalegleRozpoczecie => "crit",
        KonczyDzis or Wstrzymane or StartujeDzis => "warn",
        Trwa or Nadchodzace => "ok",
        _ => "muted",
    };
}

/// <summary>
/// Niezależne powody opóźnienia liczone przez silnik (nienadpisywalne)
/// — nie mylić ze stanem zadania (<see cref="ScheduleTaskStates"/>).
/// </summary>
public static class ScheduleTaskFlags
{
    /// <summary>
    /// Each flag is a separate code, so one task can carry several of them at once, e.g. both
    /// Zagrozone and NaSciezceKrytycznej.
    /// </summary>
    public const string SpoznioneWToku = "SpoznioneWToku";
    public const string Zagrozone = "Zagrozone";
    public const string Nieaktualne = "Nieaktualne";
    public const string Nierozpoczete = "Nierozpoczete";
    public const string NiezakonczonyPoprzednik = "NiezakonczonyPoprzednik";
    public const string NierozpoczetyPoprzednik = "NierozpoczetyPoprzednik";
    public const string NaSciezceKrytycznej = "NaSciezceKrytycznej";

    /// <summary>
    /// Unknown flags fall through unchanged, e.g. Label("X") returns "X" rather than a default
    /// label.
    /// </summary>
    public static string Label(string f) => f switch
    {
        SpoznioneWToku => "spóźnia się",
        Zagrozone => "zagrożone",
        Nieaktualne => "nieaktualne",
        Nierozpoczete => "nierozpoczęte",
        NiezakonczonyPoprzednik => "poprzednik niezakończony",
        NierozpoczetyPoprzednik => "poprzednik nierozpoczęty",
        NaSciezceKrytycznej => "ścieżka krytyczna",
        _ => f,
    };
}
