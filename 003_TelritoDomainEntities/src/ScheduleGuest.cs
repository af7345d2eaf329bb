namespace Telrito.Domain.Entities;

/// <summary>
/// Zewnętrzny gość z dostępem do harmonogramu.
/// Cofnięcie dostępu zapisuje <see cref="RevokedAt"/>; <see cref="InvitedAt"/> = null
/// oznacza zaproszenie jeszcze nienadane.
/// </summary>
public class ScheduleGuest
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }          // kontrakt-scoping (jak w Schedule)
    public Guid ScheduleId { get; set; }            // harmonogram właściciel i scoping dostępu
    /// <summary>
    /// The guest's UserId refers to a user account, and ContractId must match the schedule's
    /// contract.
    /// </summary>
    public Guid UserId { get; set; }
    public string Permission { get; set; } = ScheduleGuestPermissions.View;
    public Guid InvitedByUserId { get; set; }
    public DateTime? InvitedAt { get; set; }          // data nadania zaproszenia; null = zaproszenie oczekuje na nadanie
    /// <summary>
    /// A guest with RevokedAt set has no access, whatever the Permission value says.
    /// </summary>
    public DateTime? RevokedAt { get; set; }
    public Guid? RevokedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>Poziomy uprawnień gościa. <see cref="Label"/> — etykieta do panelu.</summary>
public static class ScheduleGuestPermissions
{
    public const string View = "View";
    public const string Edit = "Edit";

    public static bool IsValid(string value) =>
        value is View or Edit;

    /// <summary>
    /// Any value other than Edit, including an invalid one, is shown as view-only.
    /// </summary>
    public static string Label(string value) =>
        value == Edit ? "edycja" : "podgląd";
}
