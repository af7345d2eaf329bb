namespace Telrito.Domain.Entities;

public class TodoListMember
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ListId { get; set; }
    public TodoList List { get; set; } = null!;

    public Guid UserId { get; set; }
    public User User { get; set; } = null!;

    // Edytor | Podglad
    public string Role { get; set; } = TodoListRoles.Edytor;

    public Guid GrantedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

public static class TodoListRoles
{
    public const string Edytor = "Edytor";
    public const string Podglad = "Podglad";

    public static bool IsValid(string? role) => role is Edytor or Podglad;
    /// <summary>
    /// Only an exact Podglad is kept; null, empty or any other value becomes Edytor.
    /// </summary>
    public static string Normalize(string? role) => role == Podglad ? Podglad : Edytor;
    /// <summary>
    /// Unknown roles are returned unchanged, and null becomes an empty string.
    /// </summary>
    public static string Label(string? role) => role switch
    {
        Edytor => "edycja",
        Podglad => "podgląd",
        _ => role ?? ""
    };
}
