/*
 * Manages guests of one schedule: listing, inviting, updating, resending and revoking, each scoped
 * by userId, contractId and scheduleId, with the calls on a single guest also taking a guestId. It
 * also lists schedules shared with a user, tells whether an account is a guest account and finds
 * the module payer for a contract.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IScheduleGuestService
{
    Task<List<ScheduleGuestDto>> ListAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);
    /// <summary>
    /// Takes a request object, while resend and revoke need only the guest id.
    /// </summary>
    Task<OpResult> InviteAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleGuestInviteRequest request, CancellationToken ct = default);
    Task<OpResult> UpdateAsync(Guid userId, Guid contractId, Guid scheduleId, Guid guestId, ScheduleGuestUpdateRequest request, CancellationToken ct = default);
    Task<OpResult> ResendAsync(Guid userId, Guid contractId, Guid scheduleId, Guid guestId, CancellationToken ct = default);
    Task<OpResult> RevokeAsync(Guid userId, Guid contractId, Guid scheduleId, Guid guestId, CancellationToken ct = default);

    /// <summary>Harmonogramy, do których zaproszono zalogowanego użytkownika.</summary>
    Task<List<SharedScheduleDto>> SharedWithMeAsync(Guid userId, CancellationToken ct = default);

    /// <summary>Czy zalogowany to konto gościa.</summary>
    Task<bool> IsGuestAccountAsync(Guid userId, CancellationToken ct = default);

    /// <summary>Płatnik modułu harmonogramu dla danej umowy.</summary>
    Task<Guid> ModulePayerAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
