/*
 * Exposes per-file analysis and the issues found across a contract. Files are queued for analysis
 * one at a time or all pending at once. Issues are listed, traced on a timeline, renamed or merged
 * into another issue, and single mentions are deleted.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IProjectAnalysisService
{
    Task<FileAnalysisDto> GetAnalysisAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);
    Task<OpResult> EnqueueAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);
    Task<OpResult> EnqueuePendingAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>
    /// Search is nullable here, as in SearchFulltextAsync, so both can be called without a query.
    /// </summary>
    Task<List<IssueListItemDto>> GetIssuesAsync(Guid userId, Guid contractId, string? search, CancellationToken ct = default);
    Task<IssueTimelineDto> GetTimelineAsync(Guid userId, Guid contractId, Guid issueId, CancellationToken ct = default);
    /// <summary>Pełnotekstowa szukajka projektu.</summary>
    Task<List<FulltextHitDto>> SearchFulltextAsync(Guid userId, Guid contractId, string? search, CancellationToken ct = default);
    Task<OpResult> RenameIssueAsync(Guid userId, Guid contractId, Guid issueId, string name, CancellationToken ct = default);
    Task<OpResult> MergeIssueAsync(Guid userId, Guid contractId, Guid issueId, Guid targetIssueId, CancellationToken ct = default);
    Task<OpResult> DeleteMentionAsync(Guid userId, Guid contractId, Guid mentionId, CancellationToken ct = default);
}
