using System.Collections.Generic;

namespace Telrito.Domain.Entities;

// Listy zadań sprawy.
public class TodoList
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;

    public string Name { get; set; } = string.Empty;
    public string Color { get; set; } = TodoListColors.Default; // klucz palety TodoListColors
    public string? Description { get; set; }

    public Guid OwnerUserId { get; set; }
    public User Owner { get; set; } = null!;

    public int SortOrder { get; set; }

    public bool IsArchived { get; set; }
    public DateTime? ArchivedAt { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Members and Items start as empty lists, so they can be filled without null checks.
    /// </summary>
    public List<TodoListMember> Members { get; set; } = new();
    public List<TodoListItem> Items { get; set; } = new();
}
