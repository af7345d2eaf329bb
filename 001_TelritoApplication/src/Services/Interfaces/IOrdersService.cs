/*
 * Manages supply requests on an orders board: one contract's board is read with a status filter,
 * and single requests are created, updated, given a new status and deleted by their own id.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IOrdersService
{
    Task<OrdersBoardDto> GetAsync(Guid userId, Guid contractId, string status, CancellationToken ct = default);
    Task<OpResult> CreateAsync(Guid userId, SupplyRequestSaveRequest request, CancellationToken ct = default);
    Task<OpResult> UpdateAsync(Guid userId, Guid id, SupplyRequestSaveRequest request, CancellationToken ct = default);
    Task<OpResult> SetStatusAsync(Guid userId, Guid id, string status, CancellationToken ct = default);
    Task<OpResult> DeleteAsync(Guid userId, Guid id, CancellationToken ct = default);
}
