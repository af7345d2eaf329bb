/*
 * Shapes for shared to-do lists on one contract. A board carries the lists, the people and
 * subcontractor firms that can be assigned, and a count of archived lists. Each list carries its
 * members and items, and each item carries its photos. The request types save an item, add a
 * member and move a list. Only the defaults from initializers apply.
 */
using Telrito.Domain.Entities;

namespace Telrito.Application.DTOs;

public class TodoListBoardDto
{
    public Guid ContractId { get; set; }
    public string ContractName { get; set; } = string.Empty;
    public List<TodoListDto> Lists { get; set; } = [];
    public List<TodoPersonDto> People { get; set; } = [];
    public List<TodoFirmDto> Subcontractors { get; set; } = [];
    public int Archived { get; set; }
}

public class TodoFirmDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
}

public class TodoListDto
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public string Color { get; set; } = TodoListColors.Default;
    public string ColorHex { get; set; } = "#1f4e79";
    public Guid OwnerUserId { get; set; }
    public string OwnerName { get; set; } = string.Empty;
    public int SortOrder { get; set; }
    public bool IsArchived { get; set; }
    /// <summary>
    /// MyRole starts empty and CanEdit and CanManage start false, so a list whose caller fields
    /// were never filled reads as having no role and neither flag set.
    /// </summary>
    public string MyRole { get; set; } = string.Empty;
    public bool CanEdit { get; set; }
    public bool CanManage { get; set; }
    public int Open { get; set; }
    public int Done { get; set; }
    public int Overdue { get; set; }
    public int ItemsTotal { get; set; }
    public DateTime UpdatedAt { get; set; }
    public List<TodoListMemberDto> Members { get; set; } = [];
    public List<TodoListItemDto> Items { get; set; } = [];
}

public class TodoListItemDto
{
    public Guid Id { get; set; }
    public Guid ListId { get; set; }
    public string Title { get; set; } = string.Empty;
    public string? Notes { get; set; }
    /// <summary>
    /// Unlike the personal board row, DueDate and DaysLeft are both nullable here, so an item can
    /// have no due date at all.
    /// </summary>
    public DateOnly? DueDate { get; set; }
    public TimeOnly? DueTime { get; set; }
    public bool Overdue { get; set; }
    public int? DaysLeft { get; set; }
    /// <summary>
    /// Both assignee ids are optional and nothing in this type stops both, or neither, from being
    /// set.
    /// </summary>
    public Guid? AssigneeUserId { get; set; }
    public Guid? AssigneeSubcontractorId { get; set; }
    public string? AssigneeName { get; set; }
    public string? FirmName { get; set; }
    public bool FirmNotified { get; set; }
    public bool HasReminder { get; set; }
    public bool Done { get; set; }
    public DateTime? DoneAt { get; set; }
    public string? DoneBy { get; set; }
    public int SortOrder { get; set; }
    public DateTime CreatedAt { get; set; }
    public string CreatedBy { get; set; } = string.Empty;
    public List<TodoListPhotoDto> Photos { get; set; } = [];
}

public class TodoListItemSaveRequest
{
    public string Title { get; set; } = string.Empty;
    public string? Notes { get; set; }
    public DateOnly? DueDate { get; set; }
    public TimeOnly? DueTime { get; set; }
    public Guid? AssigneeUserId { get; set; }
    public Guid? AssigneeSubcontractorId { get; set; }
    /// <summary>
    /// A null DueDate or assignee id looks the same whether it was left out or meant as empty, so
    /// these two booleans are the only way a request can say clear.
    /// </summary>
    public bool ClearDue { get; set; }
    public bool ClearAssignee { get; set; }
}

public class TodoListMemberRequest
{
    public Guid UserId { get; set; }
    public string? Role { get; set; }
}

public class TodoListMoveRequest
{
    /// <summary>
    /// Direction is a plain int, and no range or sign is enforced here.
    /// </summary>
    public int Direction { get; set; }
}

/// <summary>Lista do utworzenia lub zmiany.</summary>
public class TodoListSaveRequest
{
}

/// <summary>Członek listy do zrobienia.</summary>
public class TodoListMemberDto
{
}

/// <summary>Zdjęcie pozycji listy do zrobienia.</summary>
public class TodoListPhotoDto
{
}
