namespace Telrito.Domain.Entities;

/// <summary>
/// Definicja wymagań zgodności/kompletności dla jednej wytykanej kategorii w ścieżce
/// segregacji załączników. Niezależne od kontraktu ("ile kart itd" jako osobna funkcja).
/// </summary>
public class CompletenessRule
{
    /// <summary>
    /// Rules are matched by CategoryPath plus GroupKey; a rule with an empty GroupKey belongs to no
    /// subset.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Null = seed systemowy (nie do skasowania, kopiowany do nowych firm).
    /// Set = definicja zakładowa; miękkie powiązanie (brak filtru globalnego,
    /// nie walidujemy istnienia).
    /// </summary>
    public Guid? CompanyId { get; set; }

    /// <summary>Wytyczna kategoria ("Materiał", "Badanie", "Rysunek"...).</summary>
    public string CategoryPath { get; set; } = string.Empty;

    /// <summary>Podset istotny per specyfikacja (np. w STI: "S1", "S2", "Pozostałe"; "domyslna" gdy brak podsetów).</summary>
    public string GroupKey { get; set; } = string.Empty;

    /// <summary>Wymagany typ dokumentu (Folder/MAT/BAD/GWR_GfB...).</summary>
    public string DocType { get; set; } = "Inne";

    /// <summary>"Blocking" | "Warning".</summary>
    public string Level { get; set; } = "Blocking";

    /// <summary>False = wyłączona (np. bieżąca firma nie ma przetargu/umowy).
    /// Aktywność jest per-definicja. Default true.</summary>
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// Level is free text. Any value other than "Blocking" or "Warning" fits neither documented
    /// level.
    /// </summary>
    public string? Note { get; set; }

    /// <summary>Podstawa prawna wymogu (np. art. 61 Pzp), wyświetlana w tooltipie.</summary>
    public string? LegalBasis { get; set; }

    /// <summary>
    /// SortOrder orders rules within a display list and does not set their priority.
    /// </summary>
    public int SortOrder { get; set; }

    /// <summary>
    /// IsSystem is stored separately from CompanyId being null, so the two must be kept consistent
    /// by whatever creates or copies the rules.
    /// </summary>
    public bool IsSystem { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
