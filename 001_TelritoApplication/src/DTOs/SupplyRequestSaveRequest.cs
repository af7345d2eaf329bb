/*
 * Bodies for creating or editing a supply request and for changing its status; the status is free
 * text in this class.
 */
namespace Telrito.Application.DTOs;

/// <summary>
/// Utworzenie lub edycja zapotrzebowania.
/// </summary>
public class SupplyRequestSaveRequest
{
    public Guid ContractId { get; set; }
    public string Item { get; set; } = string.Empty;
    /// <summary>
    /// Nullable, so the quantity and unit may both be omitted.
    /// </summary>
    public decimal? Quantity { get; set; }
    public string? Unit { get; set; }
    public string? Supplier { get; set; }
    public DateOnly? NeededBy { get; set; }
    public string? Notes { get; set; }
}

/// <summary>Zmiana statusu zapotrzebowania.</summary>
public class SupplyStatusRequest
{
    public string Status { get; set; } = string.Empty;
}
