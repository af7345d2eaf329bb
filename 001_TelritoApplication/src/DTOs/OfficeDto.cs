/*
 * Shapes the office view across contracts. Each contract gets a card that extends ShellContractDto
 * with counters, a last event, a checklist and an agreement flag. The view also carries
 * office-wide totals, urgent items, decisions, upcoming days and events, plus two small request
 * bodies. The counters are plain ints that default to 0, and no totals are computed here.
 */
using System;
using System.Collections.Generic;

namespace Telrito.Application.DTOs;

public class ContractCountersDto
{
    public int LettersAwaiting { get; set; }
    public int LettersOverdue { get; set; }

    public int TimelineOpen { get; set; }
    public int TimelineOverdue { get; set; }

    public int CardsSubmitted { get; set; }
    public int CardsOverdue { get; set; }

    public int OrdersToOrder { get; set; }
    public int OrdersOverdue { get; set; }

    public int Quarantine { get; set; }

    public int InProgress { get; set; }
    public int Decisions { get; set; }

    public int Week { get; set; }
}

/// <summary>
/// Inherits every member of ShellContractDto, so a card can be used wherever that type is expected.
/// </summary>
public class ContractCardDto : ShellContractDto
{
    public ContractCountersDto Counters { get; set; } = new();

    public EventDto? LastEvent { get; set; }

    public List<ChecklistItemDto> Checklist { get; set; } = [];

    public bool HasAgreement { get; set; }
}

public class OfficeDto
{
    public DateOnly Today { get; set; }
    public int UrgentTotal { get; set; }
    public int WeekTotal { get; set; }
    public int InProgressTotal { get; set; }
    public int ArchivedCount { get; set; }
    public int UpcomingCount { get; set; }
    public string UserName { get; set; } = string.Empty;

    public string Summary { get; set; } = string.Empty;

    public List<TodoItemDto> Urgent { get; set; } = [];
    public List<DecisionDto> Decisions { get; set; } = [];

    public List<ContractCardDto> Contracts { get; set; } = [];

    public List<UpcomingDayDto> Upcoming { get; set; } = [];

    public List<EventDto> Events { get; set; } = [];

    public Guid? LastContractId { get; set; }
}

public class LastContractRequest
{
    /// <summary>
    /// ContractId is nullable, so the request can carry no contract at all.
    /// </summary>
    public Guid? ContractId { get; set; }
}

public class ContractColorRequest
{
    public string? Color { get; set; }
}
