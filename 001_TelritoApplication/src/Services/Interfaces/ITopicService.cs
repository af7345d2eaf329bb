/*
 * Declares the contract for a contract's topic tree and everything attached to a topic: findings,
 * evidence entries, dispatches, summaries, reports and export packs. Every call carries userId and
 * contractId, and most also name a topicId, so findings and entries are addressed within their
 * topic. Writes return OpResult and reads return DTOs, while the report PDF and the pack zip come
 * back as FileDownload. A branch flag on some reads and writes widens them from the single topic
 * to its subtopics. CloseAsync and ReopenAsync move a topic between its closed and open states.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Konular: kullanicinin derledigi konu agaci, bulgular, kanit kayitlari,
/// gonderimler, raporlar ve paketler. Her cagri kullanici baglamiyla ve kontrat
/// kimligiyle gecer.
/// </summary>
public interface ITopicService
{
    // ---- Ağaç ----
    Task<TopicTreeDto> GetTreeAsync(Guid userId, Guid contractId,
        CancellationToken ct = default);

    /// <summary>Konunun bulgulari; istege bagli olarak alt konularla birlikte.
    /// </summary>
    Task<List<TopicFindingDto>> GetFindingsAsync(Guid userId, Guid contractId,
        Guid topicId, bool branch, CancellationToken ct = default);

    /// <summary>
    /// This is the only topic write without a topicId, so the new topic is described entirely by
    /// TopicCreateRequest.
    /// </summary>
    Task<OpResult> CreateTopicAsync(Guid userId, Guid contractId, TopicCreateRequest request,
        CancellationToken ct = default);

    Task<OpResult> UpdateTopicAsync(Guid userId, Guid contractId, Guid topicId,
        TopicUpdateRequest request, CancellationToken ct = default);

    Task<OpResult> DeleteTopicAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);

    // ---- Bulgular ----
    Task<OpResult> AddFindingAsync(Guid userId, Guid contractId, Guid topicId,
        TopicFindingCreateRequest request, CancellationToken ct = default);

    /// <summary>
    /// Findings are keyed by both topicId and findingId, so a finding id alone is not enough to
    /// change or remove one.
    /// </summary>
    Task<OpResult> UpdateFindingAsync(Guid userId, Guid contractId, Guid topicId,
        Guid findingId, TopicFindingUpdateRequest request, CancellationToken ct = default);

    Task<OpResult> DeleteFindingAsync(Guid userId, Guid contractId, Guid topicId,
        Guid findingId, CancellationToken ct = default);

    // ---- Kanit kayitlari ----
    Task<OpResult> SetCollectingAsync(Guid userId, Guid contractId, Guid topicId,
        TopicCollectRequest request, CancellationToken ct = default);

    /// <summary>
    /// branch widens the listing to subtopics. includeArchived defaults to false; it pairs with
    /// ArchiveEntriesAsync and RestoreEntriesAsync.
    /// </summary>
    Task<TopicEntriesDto> GetEntriesAsync(Guid userId, Guid contractId, Guid topicId,
        bool branch, bool includeArchived = false, CancellationToken ct = default);

    /// <summary>
    /// There are two ways to attach evidence: an existing file by fileId with a summary string, or
    /// a record described by TopicEntryAttachRequest.
    /// </summary>
    Task<OpResult> AttachFileAsync(Guid userId, Guid contractId, Guid topicId,
        Guid fileId, string summary, CancellationToken ct = default);

    Task<OpResult> AttachEntryAsync(Guid userId, Guid contractId, Guid topicId,
        TopicEntryAttachRequest request, CancellationToken ct = default);

    Task<OpResult> RejectEntryAsync(Guid userId, Guid contractId, Guid topicId,
        Guid entryId, CancellationToken ct = default);

    /// <summary>
    /// Archive and restore share the TopicEntriesArchiveRequest type.
    /// </summary>
    Task<OpResult> ArchiveEntriesAsync(Guid userId, Guid contractId, Guid topicId,
        TopicEntriesArchiveRequest request, CancellationToken ct = default);

    /// <summary>Kayitlari bu konuya (istege bagli olarak alt konulara) yeniden atar.</summary>
    Task<OpResult> ReattributeEntriesAsync(Guid userId, Guid contractId, Guid topicId,
        bool branch, CancellationToken ct = default);

    Task<OpResult> RestoreEntriesAsync(Guid userId, Guid contractId, Guid topicId,
        TopicEntriesArchiveRequest request, CancellationToken ct = default);

    Task<TopicReportPreviewDto> PreviewReportAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);

    // ---- Gonderim ----
    Task<OpResult> SendAsync(Guid userId, Guid contractId, Guid topicId,
        TopicSendRequest request, CancellationToken ct = default);

    /// <summary>
    /// Recipients are read per contract, whereas dispatches are listed per topic.
    /// </summary>
    Task<TopicRecipientsDto> GetRecipientsAsync(Guid userId, Guid contractId,
        CancellationToken ct = default);

    Task<List<TopicDispatchDto>> GetDispatchesAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);

    /// <summary>Konuyu mevcut kayitlar uzerinden yeniden doldurur.</summary>
    Task<OpResult> BackfillAsync(Guid userId, Guid contractId, Guid topicId,
        TopicBackfillRequest request, CancellationToken ct = default);

    Task<TopicSummaryDto> GetSummaryAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);

    /// <summary>Konu ozetini yeniler.</summary>
    Task<OpResult> RefreshSummaryAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);

    Task<OpResult> ScheduleReportAsync(Guid userId, Guid contractId, Guid topicId,
        TopicScheduleReportRequest request, CancellationToken ct = default);

    /// <summary>Konu raporunu PDF olarak uretir.</summary>
    Task<FileDownload> GetReportPdfAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);

    /// <summary>
    /// The manifest and the zip take the same format string. The manifest returns a DTO, while the
    /// zip returns a FileDownload.
    /// </summary>
    Task<TopicPackManifestDto> GetPackManifestAsync(Guid userId, Guid contractId, Guid topicId,
        string format, CancellationToken ct = default);

    Task<FileDownload> GetPackZipAsync(Guid userId, Guid contractId, Guid topicId,
        string format, CancellationToken ct = default);

    /// <summary>Konuya eklenebilecek aday kayitlar.</summary>
    Task<TopicCandidatesDto> GetCandidatesAsync(Guid userId, Guid contractId,
        Guid topicId, CancellationToken ct = default);

    Task<OpResult> UpdateEntryAsync(Guid userId, Guid contractId, Guid topicId,
        Guid entryId, TopicEntryUpdateRequest request, CancellationToken ct = default);

    /// <summary>
    /// Close and ReopenAsync form a pair keyed only by topicId, with no request body.
    /// </summary>
    Task<OpResult> CloseAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);

    /// <summary>Kapali bir konuyu yeniden acar.</summary>
    Task<OpResult> ReopenAsync(Guid userId, Guid contractId, Guid topicId,
        CancellationToken ct = default);
}
