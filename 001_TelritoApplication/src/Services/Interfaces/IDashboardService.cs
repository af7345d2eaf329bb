/*
 * Declares the views for the app shell, the contract page, charts and the card office view. It
 * also stores per-user settings: the last opened contract, a contract's color and the desktop
 * layout. contractId is nullable in GetShellAsync and SetLastContractAsync, so both accept no
 * contract.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Dane pulpitu i stron umowy.</summary>
public interface IDashboardService
{
    /// <summary>Dane powłoki aplikacji.</summary>
    Task<ShellDto> GetShellAsync(Guid userId, Guid? contractId, CancellationToken ct = default);

    /// <summary>Strona umowy.</summary>
    Task<ContractDashboardDto> GetContractAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    /// <summary>Wykresy i statystyki.</summary>
    Task<ContractChartsDto> GetChartsAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    /// <summary>Obieg kart.</summary>
    Task<OfficeDto> GetOfficeAsync(Guid userId, CancellationToken ct = default);

    /// <summary>Zapamiętanie ostatnio otwartej umowy.</summary>
    Task SetLastContractAsync(Guid userId, Guid? contractId, CancellationToken ct = default);

    /// <summary>Zapamiętanie koloru umowy.</summary>
    Task<OpResult> SetContractColorAsync(Guid userId, Guid contractId, string color, CancellationToken ct = default);

    /// <summary>Rozkład pulpitu.</summary>
    Task<PulpitLayoutDto> GetPulpitLayoutAsync(Guid userId, CancellationToken ct = default);
    /// <summary>
    /// Takes the same PulpitLayoutDto that GetPulpitLayoutAsync returns, so the layout is read and
    /// written back as one type.
    /// </summary>
    Task<OpResult> SetPulpitLayoutAsync(Guid userId, PulpitLayoutDto layout, CancellationToken ct = default);
}
