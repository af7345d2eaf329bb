/*
 * Collects closed vocabularies for meeting notes: file size class, analyst buckets and due-date
 * kinds, each as string constants with Polish labels.
 */
namespace Telrito.Domain.Entities;

/// <summary>Rozmiar pliku protokołu.</summary>
public static class MeetingSizeClasses
{
    public const string Small = "Small";
    public const string Large = "Large";

    /// <summary>
    /// Anything other than exactly Large, including null or unknown text, is labelled "mała".
    /// </summary>
    public static string Label(string? size) => size == Large ? "duża" : "mała";
}

/// <summary>Kubełki ANALITYK; zamknięty zestaw.</summary>
public static class MeetingBuckets
{
    public const string A = "A";             // nasze zobowiązania
    public const string B = "B";             // zadania innych
    public const string C = "C";             // zobowiązania wobec nas
    public const string Open = "Open";       // do rozstrzygnięcia
    public const string Other = "Other";     // ustalenia i informacje

    /// <summary>
    /// Unknown buckets display as their raw key and null as an empty string, unlike the letter
    /// vocabularies that fall back to a default label; for example, Label("X") is "X".
    /// </summary>
    public static string Label(string? bucket) =>
        bucket != null && Labels.TryGetValue(bucket, out var label) ? label : bucket ?? string.Empty;

    /// <summary>
    /// The map is declared after Label, but as a static readonly field it is initialised before any
    /// call to Label reads it.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [A] = "nasze zobowiązania",
            [C] = "zobowiązania wobec nas",
            [B] = "zadania innych",
            [Open] = "do rozstrzygnięcia",
            [Other] = "ustalenia i informacje",
        };
}

/// <summary>Rodzaj terminu pozycji protokołu.</summary>
public static class MeetingDueKinds
{
    public const string None = "None";
    public const string Date = "Date";
    public const string Range = "Range";
    public const string NextMeeting = "NextMeeting";
    public const string Immediate = "Immediate";
    public const string Estimate = "Estimate";
    public const string ToConfirm = "ToConfirm";

    /// <summary>
    /// Same fallback as buckets: Label("Week") returns "Week", and Label(null) returns the empty
    /// string.
    /// </summary>
    public static string Label(string? kind) =>
        kind != null && Labels.TryGetValue(kind, out var label) ? label : kind ?? string.Empty;

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [None] = "bez terminu",
            [Date] = "termin",
            [Range] = "w dniach",
            [NextMeeting] = "na następną naradę",
            [Immediate] = "niezwłocznie",
            [Estimate] = "szacunkowo",
            [ToConfirm] = "do potwierdzenia",
        };
}
