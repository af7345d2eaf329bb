/*
 * Holds a user's dashboard layout and the card catalogue it refers to. PulpitLayoutDto lists card
 * keys and per-area layouts. PulpitCards defines those keys with their titles and version numbers.
 * A layout's Version defaults to 1, while PulpitCards.Version is 4.
 */
namespace Telrito.Application.DTOs;

public class PulpitLayoutDto
{
    public int Version { get; set; } = 1;
    public List<string> Cards { get; set; } = [];
    public List<PulpitAreaLayoutDto> Areas { get; set; } = [];
}

public static class PulpitCards
{
    public const string Time = "time";
    public const string Money = "money";
    public const string Schedule = "schedule";
    public const string Mail = "mail";
    public const string Lists = "lists";
    public const string Tasks = "tasks";
    public const string Attention = "attention";
    public const string Upcoming = "upcoming";
    public const string Progress = "progress";
    public const string Correspondence = "correspondence";
    public const string Cards = "cards";
    public const string Folders = "folders";
    public const string Areas = "areas";
    public const string Events = "events";
    /// <summary>
    /// Equals the highest value in AddedIn, which belongs to "lists".
    /// </summary>
    public const int Version = 4;
    /// <summary>
    /// Fourteen literals with the same values as the constants above; AddedIn and Titles also use
    /// literals, so changing a constant's value requires matching edits here and in both
    /// dictionaries.
    /// </summary>
    public static readonly string[] All =
        ["lists", "time", "money", "schedule", "mail", "tasks",
         "attention", "upcoming", "progress", "correspondence", "cards", "folders", "areas", "events"];

    /// <summary>
    /// Only three of the fourteen keys appear here: "folders" at 2, "tasks" at 3 and "lists" at 4.
    /// A key such as "time" returns false from TryGetValue and throws KeyNotFoundException from the
    /// indexer.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, int> AddedIn = new Dictionary<string, int>
    {
        ["folders"] = 2,
        ["tasks"] = 3,
        ["lists"] = 4
    };

    /// <summary>
    /// Has exactly one title for each of the fourteen keys in All, so looking up any All entry
    /// succeeds.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Titles = new Dictionary<string, string>
    {
        ["time"] = "Czas", ["money"] = "Rozliczenie z GW",
        ["schedule"] = "Harmonogram", ["mail"] = "Korespondencja",
        ["lists"] = "Listy",
        ["tasks"] = "Do zrobienia", ["attention"] = "Wymaga Twojej uwagi",
        ["upcoming"] = "Najbliższe 14 dni",
        ["progress"] = "Postęp rzeczowy i finansowy",
        ["correspondence"] = "Korespondencja tygodniowo",
        ["cards"] = "Karty i zamówienia", ["folders"] = "Teczki dowodów", ["areas"] = "Obszary", ["events"] = "Ostatnie zdarzenia"
    };
}

/// <summary>
/// Size defaults to 1 and Title is nullable, so an area layout can be saved without a title.
/// </summary>
public class PulpitAreaLayoutDto
{
    public string Key { get; set; } = string.Empty;
    public int Size { get; set; } = 1;
    public List<string> Functions { get; set; } = [];
    public string? Title { get; set; }
}

public class DashboardFolderDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Icon { get; set; } = "folder";
    public string Url { get; set; } = string.Empty;
    public string? Description { get; set; }
    public bool IsCollecting { get; set; }
    public int EntryCount { get; set; }
    public int UnansweredCount { get; set; }
    public DateTime? LastEntryAt { get; set; }
}

/// <summary>
/// Kind defaults to "user", Redacted to false and BlurWidth to 0; all contract fields are nullable
/// for events tied to no contract.
/// </summary>
public class EventDto
{
    public DateTime At { get; set; }
    public string Kind { get; set; } = "user";
    public string Text { get; set; } = string.Empty;
    public string? Url { get; set; }
    public string? ContractName { get; set; }
    public string? ContractCode { get; set; }
    public string? ContractColor { get; set; }
    public bool Redacted { get; set; }
    public Guid? ContractId { get; set; }
    public int BlurWidth { get; set; }
}
