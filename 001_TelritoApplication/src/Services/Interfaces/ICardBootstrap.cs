/*
 * Declares setting up a card from a list of uploaded files, with the result reported through
 * OpResult.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface ICardBootstrap
{
    Task<OpResult> FromFilesAsync(Guid userId, Guid cardId, IReadOnlyList<FileUpload> files, CancellationToken ct = default);
}
