using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Silnik kompletności karty.</summary>
public interface ICompletenessEngine
{
    /// <summary>Ocena kompletności karty.</summary>
    Task<CompletenessDto> EvaluateAsync(Guid cardId, CancellationToken ct = default);
}
