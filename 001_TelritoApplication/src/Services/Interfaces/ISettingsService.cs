using Telrito.Domain.Entities;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Trwałe ustawienia systemu — cache 30 s;
/// klucze api_key są zaszyfrowane, w DTO widać je zamaskowane.
/// </summary>
public interface ISettingsService
{
    /// <summary>
    /// Returns typed AI settings. Like the other getters, this is served from the 30-second cache
    /// until Invalidate is called.
    /// </summary>
    Task<AiSettings> GetAiAsync(CancellationToken ct = default);
    /// <summary>
    /// The SMTP settings read here are also what report sending depends on.
    /// </summary>
    Task<SmtpSettings> GetSmtpAsync(CancellationToken ct = default);
    /// <summary>
    /// Returns the search settings from the same 30-second cache.
    /// </summary>
    Task<SearchSettings> GetSearchAsync(CancellationToken ct = default);
    /// <summary>
    /// Returns the REGON settings from the same 30-second cache.
    /// </summary>
    Task<RegonSettings> GetRegonAsync(CancellationToken ct = default);

    /// <summary>Wymusza ponowny odczyt z bazy (test query, zapis ustawień).</summary>
    void Invalidate();
}
