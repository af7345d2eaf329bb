/*
 * Declares contract operations for a user: listing their contracts, reading, creating and updating
 * one, joining, invitations, removing members, and saving or deleting parties. Create and update
 * share SaveContractRequest, and every change reports through OpResult.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IContractService
{
    Task<List<ContractListItemDto>> GetMineAsync(Guid userId, CancellationToken ct = default);
    Task<ContractDetailDto> GetAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<OpResult> CreateAsync(Guid userId, SaveContractRequest request, CancellationToken ct = default);
    Task<OpResult> UpdateAsync(Guid userId, Guid contractId, SaveContractRequest request, CancellationToken ct = default);

    /// <summary>
    /// Joining uses a code string instead of a contract id.
    /// </summary>
    Task<OpResult> JoinAsync(Guid userId, string joinCode, CancellationToken ct = default);
    Task<OpResult> InviteAsync(Guid userId, Guid contractId, InviteRequest request, CancellationToken ct = default);
    /// <summary>Ponowne wysłanie zaproszenia.</summary>
    Task<OpResult> ResendInvitationAsync(Guid userId, Guid contractId, Guid invitationId, CancellationToken ct = default);
    /// <summary>Cofnięcie zaproszenia.</summary>
    Task<OpResult> RevokeInvitationAsync(Guid userId, Guid contractId, Guid invitationId, CancellationToken ct = default);
    /// <summary>Usunięcie członka umowy.</summary>
    Task<OpResult> RemoveMemberAsync(Guid userId, Guid contractId, Guid memberUserId, CancellationToken ct = default);

    Task<OpResult> SavePartyAsync(Guid userId, Guid contractId, SavePartyRequest request, CancellationToken ct = default);
    Task<OpResult> DeletePartyAsync(Guid userId, Guid contractId, Guid partyId, CancellationToken ct = default);

    /// <summary>
    /// Unlike the other changes, this returns a string rather than OpResult.
    /// </summary>
    Task<string> EnsureMemberAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
