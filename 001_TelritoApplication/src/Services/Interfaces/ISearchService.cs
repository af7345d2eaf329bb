using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Wyszukiwanie spójne z widocznością użytkownika, FTS
/// + synonimy (stałe) + podobieństwo przez kod (pg_trgm) i cytat na dokumencie.
/// </summary>
public interface ISearchService
{
    /// <summary>
    /// Szuka w dokumentach, numerach orzeczeń/wezwań, pismach, załącznikach,
    /// klauzulach, harmonogramach, NKB, ubezpieczeniach, ryzykach, umowach i
    /// zdarzeniach — tylko tam, gdzie użytkownik ma prawo widzieć. Bez wyników
    /// spoza widoczności; crossContract bez dostępu = PermissionDenied.
    /// </summary>
    Task<SearchResponseDto> SearchAsync(Guid userId, Guid? contractId, string query, CancellationToken ct = default);
}
