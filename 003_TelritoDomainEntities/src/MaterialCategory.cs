namespace Telrito.Domain.Entities;

public class MaterialCategory
{
    public Guid Id { get; set; }
    /// <summary>
    /// A null ParentId means a root category, and such a row should have Level 0.
    /// </summary>
    public Guid? ParentId { get; set; }

    /// <summary>Tylko nazwa segmentu (bez "/").</summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>Pełna ścieżka, np. "Stal/Rura okrągła". Unikalna.</summary>
    public string Path { get; set; } = string.Empty;

    /// <summary>0 = korzeń.</summary>
    public int Level { get; set; }

    /// <summary>
    /// SortOrder orders siblings under one parent and is not a global ranking.
    /// </summary>
    public int SortOrder { get; set; }

    public MaterialCategory? Parent { get; set; }
    /// <summary>
    /// Path must stay in step with the parent chain. Renaming a segment means rewriting Path for
    /// the whole subtree, or the unique paths drift.
    /// </summary>
    public List<MaterialCategory> Children { get; set; } = [];
}
