/*
 * Covers outgoing messages from draft to sending: drafts are created and edited, then approved and
 * sent or cancelled, and listed with optional filters. Supplier candidates are found for a card,
 * inbound messages get replies, and supplier attachments can be opened as a stream with file name
 * and content type, or promoted into the project files.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IOutreachService
{
    Task<OpResult> CreateDraftAsync(Guid userId, CreateOutreachRequest request, CancellationToken ct = default);
    /// <summary>
    /// The status, card and contract filters are all optional and default to null.
    /// </summary>
    Task<List<OutreachListItemDto>> GetListAsync(Guid userId, string? status = null, Guid? cardId = null, Guid? contractId = null, CancellationToken ct = default);
    Task<OpResult> EditDraftAsync(Guid userId, Guid messageId, EditOutreachRequest request, CancellationToken ct = default);
    Task<OpResult> ApproveAndSendAsync(Guid userId, SendOutreachRequest request, CancellationToken ct = default);
    Task<OpResult> CancelAsync(Guid userId, Guid messageId, CancellationToken ct = default);
    Task<List<SupplierCandidateDto>> FindSuppliersAsync(Guid userId, Guid cardId, CancellationToken ct = default);
    Task<OpResult> ReplyAsync(Guid userId, Guid inboundMessageId, OutreachReplyRequest request, CancellationToken ct = default);
    /// <summary>Strumień oryginalnego załącznika dostawcy (do podglądu/pobrania).</summary>
    Task<(Stream Content, string FileName, string ContentType)> OpenAttachmentAsync(Guid userId, Guid attachmentId, CancellationToken ct = default);
    /// <summary>Awansuje załącznik do rejestru plików projektu.</summary>
    Task<OpResult> PromoteAttachmentAsync(Guid userId, Guid attachmentId, PromoteOutreachAttachmentRequest request, CancellationToken ct = default);
}
