/*
 * Declares one operation that fills the empty fields of a user's card and reports the outcome
 * through OpResult.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface ICardAutoFill
{
    /// <summary>Uzupełnia puste pola karty.</summary>
    Task<OpResult> FillEmptyAsync(Guid userId, Guid cardId, CancellationToken ct = default);
}
