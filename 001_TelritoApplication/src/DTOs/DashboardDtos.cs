/*
 * Shapes contract phases for a dashboard: each DashboardPhaseDto spans From to To with day
 * counters, a percent and its own milestone list. Kind defaults to "realizacja", and milestones
 * carry separate Done and Past flags.
 */
namespace Telrito.Application.DTOs;

public class DashboardPhaseDto
{
    public string Name { get; set; } = string.Empty;
    public string Kind { get; set; } = "realizacja";
    public DateOnly From { get; set; }
    public DateOnly To { get; set; }
    public bool Estimated { get; set; }
    public int DayNumber { get; set; }
    public int TotalDays { get; set; }
    public int Percent { get; set; }
    public DateOnly? ConclusionDate { get; set; }
    public List<DashboardMilestoneDto> Milestones { get; set; } = [];
}

public class DashboardMilestoneDto
{
    public string Label { get; set; } = string.Empty;
    public DateOnly Date { get; set; }
    public bool Done { get; set; }
    public bool Past { get; set; }
}

/// <summary>Wykresy i statystyki kontraktu.</summary>
public class ContractChartsDto
{
}
