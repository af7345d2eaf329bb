namespace Telrito.Domain.Entities;

/// <summary>
/// Dodatkowy współodpowiedzialny przypisany do zadania.
/// Oddzielny rekord od <see cref="ScheduleTask.AssigneeUserId"/>
/// — odpowiedzialny jest dokładnie jeden, współodpowiedzialnych jest listą.
/// </summary>
public class ScheduleTaskAssignee
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid TaskId { get; set; }
    public ScheduleTask Task { get; set; } = null!;
    /// <summary>
    /// ContractId is copied from the task so queries can be scoped by contract without a join, and
    /// it must match the task's contract.
    /// </summary>
    public Guid ContractId { get; set; }          // kontrakt-scoping (jak w całym harmonogramie)
    public Guid UserId { get; set; }
    /// <summary>
    /// Role must pass ScheduleAssigneeRoles.IsValid; the default makes the person co-responsible
    /// rather than an observer.
    /// </summary>
    public string Role { get; set; } = ScheduleAssigneeRoles.Wspolodpowiedzialny;
    public Guid AddedByUserId { get; set; }
    public DateTime AddedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>Rola współosoby.</summary>
public static class ScheduleAssigneeRoles
{
    public const string Wspolodpowiedzialny = "Wspolodpowiedzialny";
    public const string Obserwator = "Obserwator";

    public static bool IsValid(string r) => r is Wspolodpowiedzialny or Obserwator;
}
