namespace Telrito.Domain.Entities;

/// <summary>
/// Wycena ważności elementu listy zadań kontraktu. ItemKey identyfikuje element w obrębie kontraktu;
/// Fingerprint to skrót treści, którą widział AI — zmiana treści wymaga nowej wyceny. Priority: 1
/// pilne, 2 ważne, 3 zwykłe; Reason to notka AI widoczna pod elementem.
/// </summary>
public class TodoRank
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    public string ItemKey { get; set; } = string.Empty;
    /// <summary>
    /// When this differs from the fingerprint of the current content, the rank is stale and must be
    /// computed again.
    /// </summary>
    public string Fingerprint { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to Normal (3) until the AI ranks the item.
    /// </summary>
    public int Priority { get; set; } = 3;
    public string? Reason { get; set; }
    public DateTime RankedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>Priorytety elementu listy zadań (pilne 1, ważne 2, zwykłe 3).</summary>
public static class TodoPriorities
{
    public const int Urgent = 1;
    public const int Important = 2;
    public const int Normal = 3;

    /// <summary>
    /// Accepts only 1, 2 and 3. For example, 0 and 4 are rejected.
    /// </summary>
    public static bool IsValid(int p) => p is >= Urgent and <= Normal;

    /// <summary>
    /// Any value other than 1 or 2 falls back to "zwykłe", including invalid ones such as 0 or 7.
    /// </summary>
    public static string Label(int p) => p switch
    {
        Urgent => "pilne",
        Important => "ważne",
        _ => "zwykłe",
    };
}
