namespace Telrito.Domain.Entities;

/// <summary>
/// Zamówienie doładowania portfela żetonów. PaidAt oznacza opłacenie; PaymentReference niesie
/// identyfikator zamówienia po stronie bramki płatności.
/// </summary>
public class TokenOrder
{
    /// <summary>
    /// Id has no default and must be assigned before saving.
    /// </summary>
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    /// <summary>Źródłowy pakiet cennika — null, gdy doładowanie nie pochodzi z cennika.</summary>
    public Guid? PackageId { get; set; }
    /// <summary>Numer zamówienia.</summary>
    public string Number { get; set; } = string.Empty;
    /// <summary>
    /// PackageName and Tokens are stored on the order itself, so later changes to the package leave
    /// past orders untouched.
    /// </summary>
    public string PackageName { get; set; } = string.Empty;
    public long Tokens { get; set; }
    /// <summary>Cena brutto.</summary>
    public decimal PriceGross { get; set; }
    /// <summary>Waluta zamówienia.</summary>
    public string Currency { get; set; } = "PLN";
    /// <summary>Status zamówienia.</summary>
    public string Status { get; set; } = "Paid";
    /// <summary>Sposób płatności.</summary>
    public string PaymentMethod { get; set; } = "test";
    /// <summary>Id zamówienia bramki płatności.</summary>
    public string? PaymentReference { get; set; }
    public DateTime? PaidAt { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
