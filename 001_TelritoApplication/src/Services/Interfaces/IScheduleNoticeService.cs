using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Awizo — wiadomość o przeszkodzie do partnera.</summary>
public interface IScheduleNoticeService
{
    /// <summary>Tworzy odpowiedź i odpala generację drafta w tle.</summary>
    Task<OpResult> StartAsync(
        Guid userId, Guid contractId, List<Guid> obstacleIds, ScheduleNoticeStartRequest? options, CancellationToken ct = default);

    /// <summary>
    /// Returns null when the notice is not found.
    /// </summary>
    Task<ScheduleNoticeDto?> GetAsync(Guid userId, Guid contractId, Guid replyId, CancellationToken ct = default);

    /// <summary>Ostatnie niewysłane awizo tego użytkownika (null gdy brak).</summary>
    Task<ScheduleNoticeDto?> LatestOpenAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    /// <summary>
    /// Saves text edited by the user.
    /// </summary>
    Task<OpResult> UpdateDraftAsync(Guid userId, Guid contractId, Guid replyId, ScheduleNoticeDraftRequest request, CancellationToken ct = default);

    /// <summary>
    /// Sets the tone for later drafting.
    /// </summary>
    Task<OpResult> SetToneAsync(Guid userId, Guid contractId, Guid replyId, ScheduleNoticeToneRequest request, CancellationToken ct = default);

    /// <summary>
    /// Queues an AI draft; the instruction is optional.
    /// </summary>
    Task<OpResult> EnqueueAiDraftAsync(Guid userId, Guid contractId, Guid replyId, string? instruction, CancellationToken ct = default);

    /// <summary>Wysyła awizo partnerowi pocztą.</summary>
    Task<OpResult> SendAsync(Guid userId, Guid contractId, Guid replyId, ScheduleNoticeSendRequest? request, CancellationToken ct = default);

    /// <summary>
    /// Discards an unsent notice.
    /// </summary>
    Task<OpResult> DiscardAsync(Guid userId, Guid contractId, Guid replyId, CancellationToken ct = default);
    /// <summary>
    /// Marks a notice sent by its reference code; the mail message id is optional.
    /// </summary>
    Task<OpResult> MarkSentByRefAsync(Guid userId, Guid contractId, string noticeRef, Guid? mailMessageId = null, CancellationToken ct = default);

    /// <summary>Usługa mailowa przekazuje parsowane kody awizo; aplikacja sprawdza, czy istnieje wysłane awizo.</summary>
    Task<List<string>> RegisterPartyReplyAsync(Guid contractId, IReadOnlyList<string> noticeRefs, Guid mailMessageId,
        string? subject, Guid? ownerUserId, CancellationToken ct = default);

    /// <summary>
    /// Starts a claim from the contract's notices.
    /// </summary>
    Task<OpResult> StartClaimAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
