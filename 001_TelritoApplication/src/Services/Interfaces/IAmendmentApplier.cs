namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Wprowadzanie zmian (aneksów) do umowy.
/// </summary>
public interface IAmendmentApplier
{
    /// <summary>
    /// Applies a single amendment by ID.
    /// </summary>
    Task ApplyAsync(Guid amendmentId, CancellationToken ct = default);

    /// <summary>
    /// Ponowne zastosowanie wszystkich zmian umowy.
    /// </summary>
    Task<List<Guid>> ReapplyAllAsync(Guid agreementId, CancellationToken ct = default);
}
