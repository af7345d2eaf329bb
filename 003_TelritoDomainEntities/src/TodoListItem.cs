namespace Telrito.Domain.Entities;

/// <summary>
/// Pozycja listy do zrobienia. ContractId jest kopią kontraktu listy. Odpowiedzialnym jest
/// użytkownik (AssigneeUserId) albo podwykonawca kontraktu (AssigneeSubcontractorId).
/// FirmAssignedMailAt/FirmDueMailAt/FirmAskMailAt zapamiętują, które maile pozycja już dostała;
/// ReminderId wskazuje powiązane przypomnienie.
/// </summary>
public class TodoListItem
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ListId { get; set; }
    public TodoList List { get; set; } = null!;
    /// <summary>
    /// Stored on the item as well as on the list, so it has to be kept equal to the list's contract
    /// whenever the item is created or moved.
    /// </summary>
    public Guid ContractId { get; set; }
    public string Title { get; set; } = string.Empty;
    public string? Notes { get; set; }
    public DateOnly? DueDate { get; set; }
    public TimeOnly? DueTime { get; set; }
    /// <summary>
    /// Either this or AssigneeSubcontractorId names who is responsible. Both are nullable, so an
    /// item can have no assignee at all.
    /// </summary>
    public Guid? AssigneeUserId { get; set; }
    public User? Assignee { get; set; }
    public Guid? AssigneeSubcontractorId { get; set; }
    public ContractSubcontractor? AssigneeSubcontractor { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// A null value means that mail has not been sent for this item yet. Clearing a value lets the
    /// same mail go out again.
    /// </summary>
    public DateTime? FirmAssignedMailAt { get; set; }
    public DateTime? FirmDueMailAt { get; set; }
    public DateTime? FirmAskMailAt { get; set; }
    public Guid? ReminderId { get; set; }
    public int SortOrder { get; set; }
    public List<TodoListPhoto> Photos { get; set; } = new();
    /// <summary>
    /// DoneAt and DoneByUserId are set together. A null DoneAt means the item is still open.
    /// </summary>
    public DateTime? DoneAt { get; set; }
    public Guid? DoneByUserId { get; set; }
    public Guid CreatedByUserId { get; set; }
}
