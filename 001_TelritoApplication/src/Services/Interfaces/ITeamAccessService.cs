using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Udziały ekip i uprawnień — macierz NA OBIEKTACH
/// (kwalifikacja AccessGrantDay/UdzialyDni.cs kasacja bramka Aplikacji).
/// Jeden model sterujący Dostępem zamiast
/// klonu PlikAccess; szkielet budowany domyślnie, bramki zostają OFF, a
/// logika bramki znajduje właściciela.
/// </summary>
public interface ITeamAccessService
{
    /// <summary>
    /// Returns the whole access picture for the contract. Rows for a single object kind come from
    /// GetObjectsAsync.
    /// </summary>
    Task<TeamAccessDto> GetAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    /// <summary>Dane do wiersza macierzy: kind=folder (drzewo) / document
    /// (podzakładka Dokumenty) / schedule (podzakładka Harmonogramy).</summary>
    Task<List<AccessObjectDto>> GetObjectsAsync(Guid userId, Guid contractId, string kind, CancellationToken ct = default);

    /// <summary>
    /// Saves a grant for the contract. Objects and rights are carried in SaveAccessGrantRequest.
    /// </summary>
    Task<OpResult> SaveAsync(Guid userId, Guid contractId, SaveAccessGrantRequest request, CancellationToken ct = default);
}
