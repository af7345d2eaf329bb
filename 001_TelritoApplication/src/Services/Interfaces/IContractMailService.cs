/*
 * Declares mailbox operations. Mailbox data, the address, senders, assistant settings, threads and
 * messages are addressed by contract id. Senders, single messages and attachments are addressed by
 * their own id with no contract id. OpenRawAsync and OpenAttachmentAsync return nullable tuples,
 * so callers must handle a null result. GetQuarantineAsync takes a nullable contract id.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Skrzynka pocztowa umowy: adres, nadawcy, wątki, wiadomości, kwarantanna i załączniki.</summary>
public interface IContractMailService
{
    Task<ContractMailboxDto> GetMailboxAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<string> GetVCardAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<OpResult> SetAddressAsync(Guid userId, Guid contractId, SetMailboxAddressRequest request, CancellationToken ct = default);
    Task<OpResult> AddSenderAsync(Guid userId, Guid contractId, AddMailSenderRequest request, CancellationToken ct = default);
    /// <summary>Ponowna wysyłka kodu potwierdzającego nadawcę.</summary>
    Task<OpResult> ResendCodeAsync(Guid userId, Guid senderId, CancellationToken ct = default);
    /// <summary>
    /// A sender is confirmed with a code; ResendCodeAsync sends that code again.
    /// </summary>
    Task<OpResult> ConfirmSenderAsync(Guid userId, Guid senderId, string code, CancellationToken ct = default);
    Task<OpResult> UpdateAssistantSettingsAsync(Guid userId, Guid contractId, AssistantSettingsRequest request, CancellationToken ct = default);
    /// <summary>Aktywuje lub zawiesza nadawcę.</summary>
    Task<OpResult> SetSenderActiveAsync(Guid userId, Guid senderId, bool active, CancellationToken ct = default);
    Task<List<MailThreadDto>> GetThreadsAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>
    /// status and threadId are optional filters that both default to null.
    /// </summary>
    Task<List<MailMessageListItemDto>> GetMessagesAsync(Guid userId, Guid contractId, string? status = null, Guid? threadId = null, CancellationToken ct = default);
    /// <summary>Kwarantanna — contractId null = wszystkie umowy członka.</summary>
    Task<List<MailMessageListItemDto>> GetQuarantineAsync(Guid userId, Guid? contractId, CancellationToken ct = default);
    Task<MailMessageDto> GetMessageAsync(Guid userId, Guid messageId, CancellationToken ct = default);
    /// <summary>
    /// A raw message opens as content and file name only, while OpenAttachmentAsync also returns a
    /// content type.
    /// </summary>
    Task<(Stream Content, string FileName)?> OpenRawAsync(Guid userId, Guid messageId, CancellationToken ct = default);
    Task<(Stream Content, string FileName, string ContentType)?> OpenAttachmentAsync(Guid userId, Guid attachmentId, CancellationToken ct = default);
}
