namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Analiza pliku dokumentacji projektowej.
/// </summary>
public interface IDesignAnalyzer
{
    /// <summary>
    /// Analyses one design file by its id. It takes no user id and returns no result.
    /// </summary>
    Task AnalyzeAsync(Guid fileId, CancellationToken ct = default);
}
