/*
 * Shapes the application shell and the dashboard tiles. NavItemDto nests through Children, so
 * navigation can go to any depth. ShellDto gathers the user's contracts, navigation groups, quick
 * actions and trial state into one object. UpcomingDayDto groups to-do items under a single date.
 * AreaGroupDto holds a list of AreaStatusDto entries in Functions.
 */
using Telrito.Domain.Entities;

namespace Telrito.Application.DTOs;

/// <summary>
/// Enabled defaults to true and Icon to "folder"; Count and Badge are int? so "no number" stays
/// distinct from 0.
/// </summary>
public class NavItemDto
{
    public string Key { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string Url { get; set; } = string.Empty;
    public string Icon { get; set; } = "folder";
    public bool Enabled { get; set; } = true;
    public string? LockedReason { get; set; }
    public bool ReadOnly { get; set; }
    public int? Count { get; set; }
    public int? Badge { get; set; }
    public string? BadgeKind { get; set; }
    public string? Sub { get; set; }
    public string? HelpUrl { get; set; }
    public bool IsGroup { get; set; }
    public List<NavItemDto> Children { get; set; } = [];
}

public class ShellDto
{
    public string Tier { get; set; } = string.Empty;
    public bool IsAdmin { get; set; }
    /// <summary>
    /// TrialDaysLeft, TrialUntil and TrialEnded are set independently; nothing in this class keeps
    /// them consistent.
    /// </summary>
    public int? TrialDaysLeft { get; set; }
    public DateTime? TrialUntil { get; set; }
    public bool TrialEnded { get; set; }
    public Guid? ContractId { get; set; }
    /// <summary>
    /// Both ids are nullable, so the shell can be built with no current or previous contract.
    /// </summary>
    public Guid? LastContractId { get; set; }
    public List<ShellContractDto> Contracts { get; set; } = [];
    public List<NavGroupDto> Nav { get; set; } = [];
    public List<QuickActionDto> Actions { get; set; } = [];
    public int ArchivedCount { get; set; }
    public int UrgentTotal { get; set; }
    public string HelpUrl { get; set; } = string.Empty;
    public string ContactEmail { get; set; } = string.Empty;
}

/// <summary>
/// IsToday and IsPast are separate flags set alongside Date, and Items starts empty for a day with
/// nothing due.
/// </summary>
public class UpcomingDayDto
{
    public DateOnly Date { get; set; }
    public bool IsToday { get; set; }
    public bool IsPast { get; set; }
    public List<TodoItemDto> Items { get; set; } = [];
}

/// <summary>
/// Repeats most NavItemDto fields and adds Stat, Level and an optional Description, with the same
/// defaults of "folder" and Enabled true.
/// </summary>
public class AreaStatusDto
{
    public string Key { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string Url { get; set; } = string.Empty;
    public string Icon { get; set; } = "folder";
    public bool Enabled { get; set; } = true;
    public string? LockedReason { get; set; }
    public bool ReadOnly { get; set; }
    public string? Description { get; set; }
    public string? HelpUrl { get; set; }
    public string Stat { get; set; } = string.Empty;
    public string Level { get; set; } = string.Empty;
    public int? Count { get; set; }
    public int? Badge { get; set; }
    public string? BadgeKind { get; set; }
    public string? Area { get; set; }
}

/// <summary>
/// Size starts at 1, the same default as PulpitAreaLayoutDto.Size; Functions starts empty and
/// Custom starts false.
/// </summary>
public class AreaGroupDto
{
    public string Key { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string Icon { get; set; } = "folder";
    public string Url { get; set; } = string.Empty;
    public bool Enabled { get; set; } = true;
    public string? LockedReason { get; set; }
    public string Stat { get; set; } = string.Empty;
    public string Level { get; set; } = string.Empty;
    public string? ActionLabel { get; set; }
    public string? ActionUrl { get; set; }
    public string? HelpUrl { get; set; }
    public List<AreaStatusDto> Functions { get; set; } = [];
    public int Size { get; set; } = 1;
    public bool Custom { get; set; }
    public string DefaultTitle { get; set; } = string.Empty;
}

/// <summary>Kontrakt tak, jak pokazuje go powłoka.</summary>
public class ShellContractDto
{
}

/// <summary>Grupa nawigacji powłoki.</summary>
public class NavGroupDto
{
}

/// <summary>Szybka akcja powłoki.</summary>
public class QuickActionDto
{
}
