namespace Telrito.Application.DTOs;

/// <summary>
/// Tablica zapotrzebowań zaopatrzeniowych kontraktu.
/// </summary>
public class OrdersBoardDto
{
    public Guid ContractId { get; set; }
    public string ContractName { get; set; } = string.Empty;
    /// <summary>
    /// OpenCount and OverdueCount are board totals, kept separately from Items.
    /// </summary>
    public int OpenCount { get; set; }
    public int OverdueCount { get; set; }
    /// <summary>
    /// Null when the contract has no mailbox address.
    /// </summary>
    public string? MailboxAddress { get; set; }
    public List<SupplyRequestDto> Items { get; set; } = new();
}

/// <summary>Zapotrzebowanie na tablicy zamówień.</summary>
public class SupplyRequestDto
{
}
