/*
 * Reads and acts on a reminder link addressed by a token string alone, with no userId.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IReminderLinkService
{
    Task<ReminderLinkDto> GetAsync(string token, CancellationToken ct = default);
    Task<OpResult> ActAsync(string token, ReminderLinkActionRequest request, CancellationToken ct = default);
}
