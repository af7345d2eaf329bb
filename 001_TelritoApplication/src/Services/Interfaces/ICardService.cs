/*
 * Declares card operations for a user: listing a contract's cards, and reading, creating,
 * updating, moving between steps, deleting and archiving a card. It also covers the card's items,
 * attachments, gap waivers, extra documents, decisions, submission and new revisions. Changes
 * report through OpResult. An attachment is uploaded as a raw stream with its file name and
 * content type, and opening one returns the same three values.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface ICardService
{
    /// <summary>
    /// Only the list is scoped by contract id. The other methods address a card directly by its id.
    /// </summary>
    Task<List<CardListItemDto>> GetListAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<CardDetailDto> GetAsync(Guid userId, Guid cardId, CancellationToken ct = default);
    Task<OpResult> CreateAsync(Guid userId, CreateCardRequest request, CancellationToken ct = default);
    Task<OpResult> UpdateAsync(Guid userId, Guid cardId, SaveCardRequest request, CancellationToken ct = default);
    /// <summary>
    /// The target step is passed as a plain string.
    /// </summary>
    Task<OpResult> SetStepAsync(Guid userId, Guid cardId, string step, CancellationToken ct = default);
    Task<CardDataOptionsDto> GetDataOptionsAsync(Guid userId, Guid cardId, CancellationToken ct = default);
    Task<OpResult> DeleteAsync(Guid userId, Guid cardId, CancellationToken ct = default);
    /// <summary>
    /// One flag serves both directions: true archives the card, false reverses it.
    /// </summary>
    Task<OpResult> ArchiveAsync(Guid userId, Guid cardId, bool archive, CancellationToken ct = default);

    Task<OpResult> SaveItemAsync(Guid userId, Guid cardId, SaveItemRequest request, CancellationToken ct = default);
    Task<OpResult> DeleteItemAsync(Guid userId, Guid cardId, Guid itemId, CancellationToken ct = default);

    Task<OpResult> AddAttachmentAsync(Guid userId, Guid cardId, Stream content, string fileName, string contentType, CancellationToken ct = default);
    Task<OpResult> UpdateAttachmentAsync(Guid userId, Guid cardId, Guid attachmentId, SaveAttachmentRequest request, CancellationToken ct = default);
    Task<OpResult> ConfirmAllAttachmentsAsync(Guid userId, Guid cardId, CancellationToken ct = default);
    Task<OpResult> DeleteAttachmentAsync(Guid userId, Guid cardId, Guid attachmentId, CancellationToken ct = default);
    /// <summary>
    /// orderedIds gives the wanted order of the card's attachment ids, first to last.
    /// </summary>
    Task<OpResult> ReorderAttachmentsAsync(Guid userId, Guid cardId, List<Guid> orderedIds, CancellationToken ct = default);
    /// <summary>Grupuje pliki dokumentacji projektowej z załączników karty.</summary>
    Task<OpResult> GroupAttachmentsAsync(Guid userId, Guid cardId, CancellationToken ct = default);
    /// <summary>'Otwórz plik': treść załącznika z nazwą i typem.</summary>
    Task<(Stream Content, string FileName, string ContentType)> OpenAttachmentAsync(Guid userId, Guid cardId, Guid attachmentId, CancellationToken ct = default);
    Task<OpResult> SetGapWaiverAsync(Guid userId, Guid cardId, GapWaiverRequest request, CancellationToken ct = default);
    Task<OpResult> SetExtraDocAsync(Guid userId, Guid cardId, ExtraDocRequest request, CancellationToken ct = default);
    Task<OpResult> SetDecisionAsync(Guid userId, Guid cardId, DecisionRequest request, CancellationToken ct = default);
    /// <summary>
    /// partyId is nullable, so a card can be submitted without naming a party.
    /// </summary>
    Task<OpResult> SubmitAsync(Guid userId, Guid cardId, Guid? partyId, CancellationToken ct = default);
    /// <summary>
    /// Starting a new revision needs a free-text reason.
    /// </summary>
    Task<OpResult> NewRevisionAsync(Guid userId, Guid cardId, string reason, CancellationToken ct = default);
}
