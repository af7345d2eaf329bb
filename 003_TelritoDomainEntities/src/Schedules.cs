/*
 * Holds a contract's schedule, either contract-level or tied to a subcontractor, together with its
 * digest, alert, report and notice settings, and defines the string code sets those settings take.
 * Every IsValid here is an exact, case-sensitive comparison against two or three constants, so
 * null and differently cased values fail. A new Schedule starts with TylkoPrzeglad alerts and the
 * TylkoProblemy admin digest, and Touch refreshes UpdatedAt after changes.
 */
namespace Telrito.Domain.Entities;

/// <summary>Harmonogram pod kontraktem: kontraktowy albo podwykonawczy (per podwykonawca),
/// z ustawieniami przeglądów, alertów i raportów.</summary>
public class Schedule
{
    public Guid Id { get; set; } = Guid.NewGuid();
    /// <summary>Rodzaj harmonogramu (ScheduleKinds).</summary>
    public string Kind { get; set; } = ScheduleKinds.Kontraktowy;
    public string Name { get; set; } = string.Empty;
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    /// <summary>null dla kontraktowego; wymagane dla podwykonawczego.</summary>
    public Guid? SubcontractorId { get; set; }
    /// <summary>
    /// Status, ReportMode and DigestFrequency default to bare literals ("Aktywny", "PoPrzegladzie",
    /// "Tygodniowo") rather than to constants.
    /// </summary>
    public string Status { get; set; } = "Aktywny";
    public int SoonWorkDays { get; set; } = 3;
    public int ConfirmEveryWorkDays { get; set; } = 5;
    public string? CalendarJson { get; set; }
    public DateTime? LastHarvestAt { get; set; }
    public int NextShortNo { get; set; } = 1;
    /// <summary>Tryb harmonogramu (ScheduleModes).</summary>
    public string Mode { get; set; } = ScheduleModes.Planowanie;
    public Guid? BaselineVersionId { get; set; }
    public DateTime? ModeChangedAt { get; set; }
    public Guid? ModeChangedByUserId { get; set; }
    public Guid? ObstacleIssueId { get; set; }
    public int? ObstacleNoticeDays { get; set; }
    public int NoticeCounter { get; set; }
    public string? NoticePartiesJson { get; set; }
    public bool DigestEnabled { get; set; } = true;
    /// <summary>
    /// Times of day are TimeOnly defaults: digest and subcontractor mail at 07:00, subcontractor
    /// check at 15:00, and report at 08:00.
    /// </summary>
    public TimeOnly DigestTime { get; set; } = new(7, 0);
    public TimeOnly SubcontractorMailTime { get; set; } = new(7, 0);
    public TimeOnly SubcontractorCheckTime { get; set; } = new(15, 0);
    public int SubcontractorWeeklyDay { get; set; } = 1;
    public bool ReportWeekly { get; set; }
    public string ReportMode { get; set; } = "PoPrzegladzie";
    public int ReportDay { get; set; } = 1;
    public TimeOnly ReportTime { get; set; } = new(8, 0);
    public string? ReportRecipientEmail { get; set; }

    public string DigestFrequency { get; set; } = "Tygodniowo";
    public int DigestDay { get; set; } = 1;
    /// <summary>
    /// DigestDay and DigestDay2 are plain ints defaulting to 1 and 4, and DigestWorkdaysOnly starts
    /// true.
    /// </summary>
    public int DigestDay2 { get; set; } = 4;
    public bool DigestWorkdaysOnly { get; set; } = true;
    public DateOnly? DigestAnchor { get; set; }
    /// <summary>Tryb przeglądu administratora (AdminDigestModes).</summary>
    public string AdminDigestMode { get; set; } = AdminDigestModes.TylkoProblemy;
    public int DigestMaxItems { get; set; } = 25;
    public int DigestStaleAfterWorkDays { get; set; } = 5;
    public bool DigestSendEmpty { get; set; }
    /// <summary>Tryb alertów (ScheduleAlertModes).</summary>
    public string AlertMode { get; set; } = ScheduleAlertModes.TylkoPrzeglad;
    public string? DigestExtraUserIdsJson { get; set; }
    public Guid CreatedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// UpdatedAt is set once at construction; after that, only Touch or a direct assignment changes
    /// it.
    /// </summary>
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>Ustawia UpdatedAt na bieżący czas.</summary>
    public void Touch() { UpdatedAt = DateTime.UtcNow; }
}

/// <summary>Tryb harmonogramu: planowanie albo realizacja.</summary>
public static class ScheduleModes
{
    public const string Planowanie = "Planowanie";
    public const string Realizacja = "Realizacja";

    public static bool IsValid(string m) => m == Planowanie || m == Realizacja;

    /// <summary>
    /// Anything other than Realizacja, including an unknown code, is labelled "planowanie".
    /// </summary>
    public static string Label(string m) => m == Realizacja ? "realizacja" : "planowanie";

    /// <summary>Czy tryb działa automatycznie (realizacja).</summary>
    public static bool Automated(string? m) => m == Realizacja;
}

/// <summary>Tryb przeglądu administratora.</summary>
public static class AdminDigestModes
{
    public const string Codziennie = "Codziennie";
    public const string Poniedzialek = "Poniedzialek";
    public const string TylkoProblemy = "TylkoProblemy";
    public static bool IsValid(string m) => m == Codziennie || m == Poniedzialek || m == TylkoProblemy;
}

/// <summary>Rodzaj harmonogramu.</summary>
public static class ScheduleKinds
{
    public const string Kontraktowy = "Kontraktowy";
    public const string Podwykonawczy = "Podwykonawczy";

    public static bool IsValid(string k) => k == Kontraktowy || k == Podwykonawczy;
}

/// <summary>Tryb alertów: tylko przegląd albo przegląd i alerty.</summary>
public static class ScheduleAlertModes
{
    public const string TylkoPrzeglad = "TylkoPrzeglad";
    public const string PrzegladIAlerty = "PrzegladIAlerty";

    public static bool IsValid(string m) => m == TylkoPrzeglad || m == PrzegladIAlerty;
}
