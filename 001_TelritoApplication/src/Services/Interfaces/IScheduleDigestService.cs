/*
 * Works on schedule digests: one schedule's digest can be previewed, its status read and a test
 * sent, while the review and summary sends are contract-wide and take no scheduleId.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IScheduleDigestService
{
    Task<ScheduleDigestPreviewDto> PreviewAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);
    Task<ScheduleDigestStatusDto> StatusAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);
    Task<OpResult> SendTestAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);
    Task<OpResult> SendReviewNowAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<OpResult> SendSummaryNowAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
