/*
 * Declares one chat turn about a contract, returning a ProjectChatResponse without a stream sink.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IProjectChatService
{
    Task<ProjectChatResponse> HandleAsync(
        Guid userId,
        Guid contractId,
        ProjectChatRequest request,
        CancellationToken ct = default);
}
