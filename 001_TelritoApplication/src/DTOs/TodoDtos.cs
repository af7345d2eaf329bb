namespace Telrito.Application.DTOs;

/// <summary>Odczyt tablicy TODO gotowy do renderowania.</summary>
public class TodoBoardDto
{
    public Guid? ContractId { get; set; }
    public string? ContractName { get; set; }
    public int DelegatedOpen { get; set; }
    public int HorizonDays { get; set; }
    public bool RankingPending { get; set; }
    public int RankedCount { get; set; }
    public List<TodoContractDto> Contracts { get; set; } = new();
    public List<TodoPersonDto> People { get; set; } = new();
    public List<TodoItemDto> Items { get; set; } = new();
    public Dictionary<string, TodoCountsDto> GroupCounts { get; set; } = new();
    /// <summary>
    /// Starts as an empty instance, so a new board has zeroed counts rather than null.
    /// </summary>
    public TodoCountsDto Counts { get; set; } = new();
    public List<string> SkippedSources { get; set; } = new();
}

/// <summary>Liczniki zadań: zaległe, na dziś, w tygodniu i łącznie.</summary>
public class TodoCountsDto
{
    public int Overdue { get; set; }
    public int Today { get; set; }
    public int Week { get; set; }
    public int Total { get; set; }
}
