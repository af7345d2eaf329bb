/*
 * Declares analysis of one letter addressed only by its id, returning no result.
 */
namespace Telrito.Application.Services.Interfaces;

public interface ILetterAnalyzer
{
    Task AnalyzeAsync(Guid letterId, CancellationToken ct = default);
}
