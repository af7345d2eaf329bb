namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Wyszukiwanie w sieci przez Brave Search API.
/// </summary>
public interface IBraveSearch
{
    /// <summary>Czy wyszukiwarka jest skonfigurowana.</summary>
    Task<bool> IsConfiguredAsync(CancellationToken ct = default);

    /// <summary>
    /// Wyniki wyszukiwania; przy braku wyników podaje przyczynę niedostępności.
    /// </summary>
    Task<(List<WebHitDto> Hits, string Unavailable)> SearchAsync(string query, int count = 8, CancellationToken ct = default);
}

/// <summary>Trafienie wyszukiwania w sieci.</summary>
public class WebHitDto
{
}
