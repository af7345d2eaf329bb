using System.Text.Json.Serialization;

namespace Telrito.Domain.Entities;

/// <summary>
/// Fakt wyciągnięty z dokumentacji projektowej — parametr, wymaganie lub ustalenie z cytatem.
/// </summary>
public class DesignFact
{
    public Guid Id { get; set; }
    public Guid FileId { get; set; }
    /// <summary>
    /// FileId, GroupId and ContractId repeat what SectionId already determines.
    /// </summary>
    public Guid GroupId { get; set; }
    public Guid ContractId { get; set; }

    /// <summary>
    /// Sekcja pliku, z której pochodzi fakt (<see cref="DesignSection"/>).
    /// </summary>
    public Guid SectionId { get; set; }
    /// <summary>
    /// The navigation is null! until loaded. SectionId is the stored link.
    /// </summary>
    public DesignSection Section { get; set; } = null!;

    /// <summary>
    /// Defaults to Inne. The setter does not check DesignFactCategories.IsValid.
    /// </summary>
    public string Category { get; set; } = DesignFactCategories.Inne;   // DesignFactCategories.*
    public string Label { get; set; } = string.Empty;
    public string ValueText { get; set; } = string.Empty;
    public string? Quote { get; set; }                                  // cytat ze źródła

    // --- Denormalizacja ---
    public string? GroupName { get; set; }

    // --- Weryfikacja ---
    public bool Verified { get; set; }
    /// <summary>Identyfikator agenta weryfikującego.</summary>
    public string? Agent { get; set; }

    /// <summary>Embedding label+value_text.</summary>
    public byte[]? Embedding { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
