/*
 * Declares running a review of a card and reading back the last review, both returned as
 * CardReviewDto.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface ICardReviewer
{
    Task<CardReviewDto> ReviewAsync(Guid userId, Guid cardId, CancellationToken ct = default);

    Task<CardReviewDto> GetLastAsync(Guid userId, Guid cardId, CancellationToken ct = default);
}
