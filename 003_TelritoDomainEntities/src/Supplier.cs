/*
 * Keeps a supplier register with contacts. Each contact carries request and response counters, and
 * a response rate is worked out from them.
 */
namespace Telrito.Domain.Entities;

public class Supplier
{
    public Guid Id { get; set; }
    /// <summary>
    /// CompanyId is nullable, Source defaults to User, and Id has no generated default.
    /// </summary>
    public Guid? CompanyId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string NormalizedName { get; set; } = string.Empty;
    public string Type { get; set; } = SupplierTypes.Dystrybutor;
    public string Source { get; set; } = "User";
    public string? Nip { get; set; }
    public string? Website { get; set; }
    public string? RegionsJson { get; set; }
    public string? CategoriesJson { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public List<SupplierContact> Contacts { get; set; } = new();
}

public class SupplierContact
{
    public Guid Id { get; set; }
    public Guid SupplierId { get; set; }
    public Supplier? Supplier { get; set; }
    public string Email { get; set; } = string.Empty;
    public string? Phone { get; set; }
    public string? PersonName { get; set; }
    public string? Department { get; set; }
    public bool Verified { get; set; }
    public int RequestCount { get; set; }
    public int ResponseCount { get; set; }
    public DateTime? LastRequestAt { get; set; }
    public DateTime? LastResponseAt { get; set; }
    // Twarde odbicie (informacja o niedostarczeniu) przy wysyłce.
    public bool Bounced { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Computed on each read: 0 when no request was sent, otherwise responses over requests, so 3
    /// of 4 gives 0.75; the result is not capped at 1.
    /// </summary>
    public double ResponseRate => RequestCount == 0 ? 0 : (double)ResponseCount / RequestCount;
}
