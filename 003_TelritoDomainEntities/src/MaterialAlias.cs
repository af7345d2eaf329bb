namespace Telrito.Domain.Entities;

public class MaterialAlias
{
    /// <summary>
    /// Matching compares NormalizedText, while Text keeps the spelling as entered.
    /// </summary>
    public Guid Id { get; set; }
    public Guid MaterialId { get; set; }
    public Material Material { get; set; } = null!;

    public string Text { get; set; } = string.Empty;

    /// <summary>Znormalizowana forma aliasu (audit + dopasowanie tekstowe).</summary>
    public string NormalizedText { get; set; } = string.Empty;

    /// <summary>Skąd alias: User, Learned, Scan, Pattern.</summary>
    public string Source { get; set; } = "User";

    /// <summary>Ile razy alias został powtórzony tekstowo.</summary>
    public int UseCount { get; set; } = 1;

    /// <summary>
    /// This timestamp marks the first time the alias was seen; later repeats raise UseCount instead
    /// of adding a row.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
