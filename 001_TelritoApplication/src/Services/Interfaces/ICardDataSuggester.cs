using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Podpowiedzi ogólnych pól karty z załączników.</summary>
public interface ICardDataSuggester
{
    /// <summary>
    /// Returns suggestions only. The card is not saved by this call.
    /// </summary>
    Task<CardDataSuggestionDto> SuggestAsync(Guid userId, Guid cardId, CancellationToken ct = default);
}
