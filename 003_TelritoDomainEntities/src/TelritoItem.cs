namespace Telrito.Domain.Entities;

/// <summary>Pozycja zestawu — producent + typ/model dla jednego materiału w jego roli systemowej.</summary>
public class TelritoItem
{
    public Guid Id { get; set; }
    public Guid RequestId { get; set; }
    /// <summary>
    /// Null for a top-level item. Children hold the nested items.
    /// </summary>
    public Guid? ParentItemId { get; set; }
    /// <summary>
    /// The order among siblings.
    /// </summary>
    public int SortOrder { get; set; }

    // Rola systemowa: ElementGlowny | Komponent | Osprzet | MaterialMontazowy
    public string RoleInSystem { get; set; } = "ElementGlowny";

    /// <summary>
    /// Odniesienie do pozycji katalogu materiałów.
    /// </summary>
    public Guid? MaterialId { get; set; }

    public string? CatalogNo { get; set; }

    public string Producer { get; set; } = string.Empty;
    public string TypeModel { get; set; } = string.Empty;

    /// <summary>
    /// Nazwa własna pozycji, gdy nie jest przypięta do katalogu.
    /// </summary>
    public string? Name { get; set; }

    public decimal? Quantity { get; set; }
    public string? Unit { get; set; }
    public string? Notes { get; set; }

    public TelritoRequest Request { get; set; } = null!;
    public Material? Material { get; set; }

    public List<TelritoItem> Children { get; set; } = new();
}

/// <summary>Wartości RoleInSystem.</summary>
public static class SystemRoles
{
    public const string Glowny = "ElementGlowny";
    public const string Komponent = "Komponent";
    public const string Osprzet = "Osprzet";
    public const string Montazowy = "MaterialMontazowy";

    /// <summary>
    /// Mutable Dictionary shared by the whole process. Keys must match the RoleInSystem values.
    /// </summary>
    public static readonly Dictionary<string, string> Labels = new()
    {
        [Glowny] = "Element główny",
        [Komponent] = "Komponent",
        [Osprzet] = "Osprzęt",
        [Montazowy] = "Materiał montażowy",
    };
}
