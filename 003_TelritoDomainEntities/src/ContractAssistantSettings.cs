/*
 * Holds one contract's default reply style for the letter assistant: optional formality, firmness,
 * form and a style sample, plus a protection switch that starts enabled, with the last update time
 * and user.
 */
namespace Telrito.Domain.Entities;

/// <summary>Ustawienia asystenta pism dla kontraktu - domyślny styl odpowiedzi.</summary>
public class ContractAssistantSettings
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract? Contract { get; set; }
    public int? DefaultFormality { get; set; }
    public int? DefaultFirmness { get; set; }
    public string? DefaultForm { get; set; }
    public string? StyleSample { get; set; }
    public bool ProtectionEnabled { get; set; } = true;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public Guid? UpdatedByUserId { get; set; }
}
