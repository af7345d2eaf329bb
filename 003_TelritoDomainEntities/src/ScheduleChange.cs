/*
 * Defines the schedule change-log record, the string codes it uses, and a record that links a task
 * to a file, letter, mail or topic entry. Each change row stores one field's old and new value as
 * text and is scoped by ScheduleId and ContractId. Optional ids point to its source: an obstacle,
 * review, mail message or batch. Channel and reason codes stay plain strings, and their Label
 * methods turn them into Polish display text. ScheduleTaskLink names its target through Kind plus
 * TargetId, and ScheduleLinkKinds.IsValid checks the kind.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Zapis w dzienniku zmian harmonogramu.
/// </summary>
public class ScheduleChange
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ScheduleId { get; set; }
    public Guid? TaskId { get; set; }
    public Guid ContractId { get; set; }          // kontrakt-scoping
    public DateTime At { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// New entries count as Panel changes unless a caller sets another channel constant.
    /// </summary>
    public string Channel { get; set; } = ScheduleChangeChannels.Panel;
    public Guid? ByUserId { get; set; }
    /// <summary>
    /// Names the changed property; OldValue and NewValue are strings, so values of any field type
    /// share the same two columns.
    /// </summary>
    public string Field { get; set; } = string.Empty;
    public string? OldValue { get; set; }
    public string? NewValue { get; set; }
    public string? Reason { get; set; }
    public Guid? ObstacleId { get; set; }
    public Guid? ReviewId { get; set; }
    public Guid? MailMessageId { get; set; }
    public Guid? BatchId { get; set; }   // operacja partii — storno całej jednym potwierdzeniem
    // Przyczyna kwalifikowana
    public Guid? CauseTaskId { get; set; }   // inny wpis dziennika — przeszkoda, decyzja
    public string? Party { get; set; }       // wina stron, settings:party_list
    public int WorkDaysDelta { get; set; } = 0;
    /// <summary>
    /// Defaults to one change per row, so summing Count over rows gives the number of changes even
    /// when some rows are aggregates.
    /// </summary>
    public int Count { get; set; } = 1;  // >1 przy agregacji kart w czacie
}

/// <summary>
/// Ciąg znaków kanału zmiany — do filtrowania dziennika.
/// </summary>
public static class ScheduleChangeChannels
{
    public const string Panel = "Panel";
    public const string Quiz = "Quiz";
    public const string Przeglad = "Przeglad";
    public const string Mail = "Mail";
    public const string Chat = "Chat";
    public const string Import = "Import";
    public const string Engine = "Engine";

    /// <summary>
    /// Exact, case-sensitive match on the constants; Panel, null and any unknown code all fall to
    /// "panel", e.g. Label("Engine") gives "system" but Label("engine") gives "panel".
    /// </summary>
    public static string Label(string c) => c switch
    {
        Przeglad => "przegląd",
        Quiz => "quiz",
        Mail => "mail",
        Chat => "czat",
        Import => "import",
        Engine => "system",
        _ => "panel",
    };
}

/// <summary>
/// Kod przyczyny zmiany harmonogramu — ciąg znaków.
/// </summary>
public static class ScheduleChangeReasons
{
    public const string Priorytety = "Priorytety";
    public const string Zasoby = "Zasoby";
    public const string KorektaPlanu = "KorektaPlanu";
    public const string UzgodnioneZGW = "UzgodnioneZGW";
    public const string Pomiar = "Pomiar";
    public const string Korekta = "Korekta";
    public const string RobotyPoprawkowe = "RobotyPoprawkowe";
    public const string Przyspieszenie = "Przyspieszenie";
    public const string Inne = "Inne";

    /// <summary>
    /// Unknown codes are returned unchanged and null becomes an empty string, so e.g.
    /// Label("Zasoby") gives "zasoby (brygada, sprzęt)" while Label("X") gives "X".
    /// </summary>
    public static string Label(string r) => r switch
    {
        Priorytety => "zmiana priorytetów",
        Zasoby => "zasoby (brygada, sprzęt)",
        KorektaPlanu => "korekta planu",
        UzgodnioneZGW => "uzgodnione z GW",
        Przyspieszenie => "przyspieszenie",
        Pomiar => "pomiar / obmiar",
        Korekta => "korekta wpisu",
        RobotyPoprawkowe => "roboty poprawkowe",
        Inne => "inne",
        _ => r ?? string.Empty,
    };

    /// <summary>
    /// Reason sets for two kinds of change: Inne appears in both lists, while Pomiar, Korekta and
    /// RobotyPoprawkowe appear only in PercentDown.
    /// </summary>
    public static readonly string[] Plan = { Priorytety, Zasoby, KorektaPlanu, UzgodnioneZGW, Przyspieszenie, Inne };
    public static readonly string[] PercentDown = { Pomiar, Korekta, RobotyPoprawkowe, Inne };
}

/// <summary>
/// Powiązanie zadania z plikiem, pismem lub wiadomością.
/// </summary>
public class ScheduleTaskLink
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid TaskId { get; set; }
    /// <summary>
    /// Initialised with null! only to satisfy nullable checks; it holds no task until one is
    /// assigned, while TaskId carries the key.
    /// </summary>
    public ScheduleTask Task { get; set; } = null!;
    public Guid ContractId { get; set; }          // kontrakt-scoping
    /// <summary>
    /// TargetId has no fixed target type; what it points to depends on Kind, which starts as File.
    /// </summary>
    public string Kind { get; set; } = ScheduleLinkKinds.File;
    public Guid TargetId { get; set; }
    public string? Label { get; set; }
    public Guid AddedByUserId { get; set; }
    public DateTime AddedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>Rodzaje powiązań.</summary>
public static class ScheduleLinkKinds
{
    public const string File = "File";
    public const string Letter = "Letter";
    public const string Mail = "Mail";
    public const string TopicEntry = "TopicEntry";

    /// <summary>
    /// Accepts only the four exact constants; null or differently cased strings return false.
    /// </summary>
    public static bool IsValid(string k) => k is File or Letter or Mail or TopicEntry;
}
