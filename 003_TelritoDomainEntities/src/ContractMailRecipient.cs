namespace Telrito.Domain.Entities;

/// <summary>
/// Zatwierdzony adres e-mail odbiorcy pism w ramach umowy.
/// Osobna lista per umowa.
/// </summary>
public class ContractMailRecipient
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    /// <summary>
    /// The address is stored as given. This class does no normalising or de-duplication.
    /// </summary>
    public string Email { get; set; } = string.Empty;
    public string? Name { get; set; }

    /// <summary>Kto zatwierdził wpis (ConfirmedAt = kiedy).</summary>
    public Guid? AddedByUserId { get; set; }
    /// <summary>
    /// Set when the entry is created. Change it when the entry is approved again.
    /// </summary>
    public DateTime ConfirmedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Null until the address is first used to send a letter.
    /// </summary>
    public DateTime? LastUsedAt { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
