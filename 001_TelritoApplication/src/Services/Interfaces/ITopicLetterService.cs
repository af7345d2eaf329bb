using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Konu mektubu zinciri. Mektup konuya ya da yanitlanan mektuba baglanir;
/// plan, taslak, onizleme ve onay adimlarindan gecer.
/// </summary>
public interface ITopicLetterService
{
    /// <summary>Konu mektubu.</summary>
    Task<TopicLetterDto> GetAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);

    /// <summary>Konu mektubunu baslatir.</summary>
    Task<OpResult> StartAsync(Guid userId, Guid contractId, Guid topicId,
        TopicLetterStartRequest? request = null, CancellationToken ct = default);

    /// <summary>Verilen talimatla hemen taslak yazdirir.</summary>
    Task<OpResult> DraftNowAsync(Guid userId, Guid contractId, Guid topicId,
        string instruction, CancellationToken ct = default);

    /// <summary>Mektubun resmiyet ve kararlilik tonunu ayarlar.</summary>
    Task<OpResult> SetToneAsync(Guid userId, Guid contractId, Guid topicId,
        int formality, int firmness, CancellationToken ct = default);

    /// <summary>Kontrattaki en son acik konu mektubunun konusu.</summary>
    Task<Guid?> LatestOpenTopicIdAsync(Guid contractId, CancellationToken ct = default);

    // ---- Gelen mektuba yanit zinciri ----
    Task<TopicLetterDto> GetMailReplyAsync(Guid userId, Guid contractId, Guid letterId,
        CancellationToken ct = default);

    /// <summary>
    /// Opens a reply chain for an incoming letter; letterId is that received letter, not a topic
    /// id.
    /// </summary>
    Task<OpResult> StartMailReplyAsync(Guid userId, Guid contractId, Guid letterId,
        string instruction, TopicLetterStartRequest? request = null,
        CancellationToken ct = default);

    /// <summary>
    /// The mail-reply counterpart of EnqueueDraftAsync, keyed by the incoming letter instead of the
    /// topic.
    /// </summary>
    Task<OpResult> EnqueueMailReplyDraftAsync(Guid userId, Guid contractId, Guid letterId,
        string instruction, CancellationToken ct = default);

    /// <summary>
    /// Stores draft text supplied by the caller for the reply to this letter.
    /// </summary>
    Task<OpResult> UpdateMailReplyDraftAsync(Guid userId, Guid contractId, Guid letterId,
        string draftText, CancellationToken ct = default);

    /// <summary>Acik yanit taslagini iptal eder.</summary>
    Task<OpResult> DiscardMailReplyAsync(Guid userId, Guid contractId, Guid letterId,
        CancellationToken ct = default);

    /// <summary>Serbest mektup taslagi baslatir.</summary>
    Task<OpResult> StartFreeDraftAsync(Guid userId, Guid contractId,
        FreeDraftRequest request, CancellationToken ct = default);

    /// <summary>Kontrattaki en son acik konu mektubu.</summary>
    Task<OpenDraftInfo> LatestOpenAsync(Guid contractId, CancellationToken ct = default);

    /// <summary>Yanit kimligine gore acik mektup.</summary>
    Task<OpenDraftInfo> OpenByReplyIdAsync(Guid contractId, Guid replyId,
        CancellationToken ct = default);

    /// <summary>Yanit kimligine gore mektup.</summary>
    Task<TopicLetterDto> GetByReplyIdAsync(Guid userId, Guid contractId, Guid replyId,
        CancellationToken ct = default);

    /// <summary>Yanit mektubunun tonunu ayarlar.</summary>
    Task<OpResult> SetToneByReplyAsync(Guid userId, Guid contractId, Guid replyId,
        int formality, int firmness, CancellationToken ct = default);

    /// <summary>DraftNowAsync'in yanit mektubu karsiligi.</summary>
    Task<OpResult> DraftNowByReplyAsync(Guid userId, Guid contractId, Guid replyId,
        string instruction, CancellationToken ct = default);

    /// <summary>Plani kaydeder.</summary>
    Task<OpResult> UpdatePlanAsync(Guid userId, Guid contractId, Guid topicId,
        TopicLetterPlanDto plan, CancellationToken ct = default);

    /// <summary>Taslak uretimini kuyruga alir.</summary>
    Task<OpResult> EnqueueDraftAsync(Guid userId, Guid contractId, Guid topicId,
        string instruction, CancellationToken ct = default);

    /// <summary>Revize taslak.</summary>
    Task<OpResult> UpdateDraftAsync(Guid userId, Guid contractId, Guid topicId,
        string draftText, CancellationToken ct = default);

    /// <summary>Mektubu onaylar.</summary>
    Task<OpResult> AcceptAsync(Guid userId, Guid contractId, Guid topicId,
        AcceptReplyRequest request, CancellationToken ct = default);

    /// <summary>
    /// Builds the file from the same AcceptReplyRequest that AcceptAsync takes, so a preview can be
    /// checked before accepting.
    /// </summary>
    Task<FileDownload> PreviewAsync(Guid userId, Guid contractId, Guid topicId,
        AcceptReplyRequest request, CancellationToken ct = default);

    /// <summary>
    /// Drops the topic letter; DiscardMailReplyAsync is the reply-chain form of this call.
    /// </summary>
    Task<OpResult> DiscardAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);
}
