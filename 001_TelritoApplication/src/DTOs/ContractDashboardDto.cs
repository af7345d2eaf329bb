/*
 * Carries what one contract's dashboard shows in a single object: the contract, urgent and
 * upcoming items, counts, decisions, work in progress, areas, settlement, events, lists, tasks,
 * delegations, folders, checklist and members. Every list property starts empty, and Contract and
 * Counts start as new objects, so readers can use them without a null check. Phase and the members
 * declared nullable can still be null.
 */
using System.Collections.Generic;

namespace Telrito.Application.DTOs;

public class ContractDashboardDto
{
    public ShellContractDto Contract { get; set; } = new();
    public string Tier { get; set; } = string.Empty;
    public List<TodoItemDto> Urgent { get; set; } = [];
    public TodoCountsDto Counts { get; set; } = new();
    public List<string> SkippedSources { get; set; } = [];

    public List<DecisionDto> Decisions { get; set; } = [];

    public List<InProgressDto> InProgress { get; set; } = [];

    public List<UpcomingDayDto> Upcoming { get; set; } = [];
    /// <summary>
    /// Defaults to 14 when not set. It is stored apart from Upcoming, which starts as an empty
    /// list, so the two need not agree.
    /// </summary>
    public int UpcomingDays { get; set; } = 14;
    /// <summary>
    /// DateOnly is a value type, so an unset Today holds DateOnly.MinValue rather than null.
    /// </summary>
    public DateOnly Today { get; set; }

    /// <summary>
    /// Phase has no initializer, so it stays null until assigned.
    /// </summary>
    public DashboardPhaseDto Phase { get; set; }

    public List<AreaStatusDto> Areas { get; set; } = [];
    public List<AreaGroupDto> AreaGroups { get; set; } = [];

    public string? AmendmentsNote { get; set; }
    public bool RankingPending { get; set; }

    public int UpcomingCount { get; set; }

    public List<string> Cards { get; set; } = [];

    public bool LayoutCustom { get; set; }

    /// <summary>
    /// Settlement and SettlementUrl are both nullable, so a dashboard can carry neither of them,
    /// and readers must check for null before use.
    /// </summary>
    public SettlementSummaryDto? Settlement { get; set; }
    public string? SettlementUrl { get; set; }
    public List<EventDto> Events { get; set; } = [];
    public List<TodoListDto> Lists { get; set; } = [];
    public List<TodoItemDto> Tasks { get; set; } = [];
    public int TasksTotal { get; set; }
    public int DelegatedOpen { get; set; }
    public int DelegatedOverdue { get; set; }
    public List<TodoDelegatedPersonDto> Delegated { get; set; } = [];
    public List<DashboardFolderDto> Folders { get; set; } = [];
    public int FoldersTotal { get; set; }
    public List<ChecklistItemDto> Checklist { get; set; } = [];
    public bool ChecklistDone { get; set; }
    public List<ContractMemberDto> Members { get; set; } = [];
    public bool MailboxSetupNeeded { get; set; }

    public bool CanAsk { get; set; }

    public string? MailAddress { get; set; }
}

/// <summary>Pozycja listy kontrolnej kontraktu.</summary>
public class ChecklistItemDto
{
}

/// <summary>Decyzja czekająca na użytkownika.</summary>
public class DecisionDto
{
}

/// <summary>Praca w toku na kontrakcie.</summary>
public class InProgressDto
{
}
