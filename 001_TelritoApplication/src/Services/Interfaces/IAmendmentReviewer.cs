namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Recenzent zmian umowy.
/// </summary>
public interface IAmendmentReviewer
{
    /// <summary>
    /// Works from the amendment ID alone and returns nothing.
    /// </summary>
    Task ReviewAsync(Guid amendmentId, CancellationToken ct = default);
}
