/*
 * Looks up a company in a register by one identifier string and returns its name and address, or
 * null.
 */
namespace Telrito.Application.Services.Interfaces;

/// <summary>Dane firmy pobrane z rejestru.</summary>
public class RegonCompanyData
{
    public string Name { get; set; } = null!;
    public string? Street { get; set; }
    public string? PostalCode { get; set; }
    public string? City { get; set; }
}

public interface IRegonLookupService
{
    bool IsConfigured { get; }

    Task<RegonCompanyData?> FindByIdentifierAsync(string identifier, CancellationToken ct = default);
}
