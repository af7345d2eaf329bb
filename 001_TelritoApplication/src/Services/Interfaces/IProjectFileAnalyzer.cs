namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Background analyzer for one project file.
/// </summary>
public interface IProjectFileAnalyzer
{
    /// <summary>Analizuje plik projektu AI.</summary>
    Task AnalyzeAsync(Guid fileId, CancellationToken ct = default);
}
