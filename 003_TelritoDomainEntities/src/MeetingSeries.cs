namespace Telrito.Domain.Entities;


/// <summary>Seria protokołów konkretnego kontraktu.</summary>
public class MeetingSeries
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract? Contract { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public Guid? PartyCompanyId { get; set; } // druga strona serii
    /// <summary>
    /// New series default to the GW role.
    /// </summary>
    public string PartyRole { get; set; } = "GW";
    // Kadencja serii; NULL = reczna seria.
    public string? Cadence { get; set; }
    public string? Icon { get; set; } // ikona serii - klucz stalej listy w UI, null = domyslna
    /// <summary>
    /// The single-default-per-contract rule is not enforced by this class.
    /// </summary>
    public bool IsDefault { get; set; } // spotkania TELRITO, raz na kontrakt
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? ClosedAt { get; set; }
    public Guid? CreatedByUserId { get; set; }
}
