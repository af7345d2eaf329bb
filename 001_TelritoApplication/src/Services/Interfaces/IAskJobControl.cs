namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Kontrola zadań pogłębionego skanu.
/// </summary>
public interface IAskJobControl
{
    /// <summary>
    /// Anuluje aktywne zadanie skanu dokumentów; <c>false</c> = nie twoje zadanie.
    /// </summary>
    Task<bool> CancelScanAsync(Guid userId, Guid contractId, Guid jobId, CancellationToken ct = default);
}
