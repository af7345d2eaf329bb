namespace Telrito.Application.DTOs;

/// <summary>
/// Kontrakt na liście wyboru tablicy TODO.
/// </summary>
public class TodoContractDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// ContractNo is optional, so the selection list must show Name when it is missing.
    /// </summary>
    public string? ContractNo { get; set; }
}
