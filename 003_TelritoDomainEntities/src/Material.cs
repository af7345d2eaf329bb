/*
 * Catalog entry for one material product, with optional links to a company, a canonical
 * manufacturer and a category. It also holds identifying text, free-form JSON parameters, an
 * embedding for semantic matching and a list of alias texts.
 */
namespace Telrito.Domain.Entities;

public class Material
{
    public Guid Id { get; set; }
    public Guid? CompanyId { get; set; }
    public Guid? ManufacturerId { get; set; }
    public Manufacturer? Manufacturer { get; set; }
    public Guid? CategoryId { get; set; }
    public MaterialCategory? Category { get; set; }
    public string? CatalogNo { get; set; }

    /// <summary>
    /// TypeModel is the only non-nullable descriptive text here; Name and CatalogNo may be null.
    /// </summary>
    public string TypeModel { get; set; } = string.Empty;
    public string? Name { get; set; }

    /// <summary>Konkatenacja do FTS/embeddingu.</summary>
    public string SearchText { get; set; } = string.Empty;

    /// <summary>JSON dynamiczny, arbitralny schemat.</summary>
    public string? ParamsJson { get; set; }

    /// <summary>Embedding dla semantycznego dopasowania.</summary>
    public float[]? Embedding { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    public List<MaterialAlias> AliasList { get; set; } = [];
}
