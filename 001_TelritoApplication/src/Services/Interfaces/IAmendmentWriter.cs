namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Zapis zdarzeń suplementu.
/// </summary>
public interface IAmendmentWriter
{
    /// <summary>Wysyła oczekujące zdarzenia suplementu.</summary>
    Task WriteAsync(Guid amendmentId, CancellationToken ct = default);
}
