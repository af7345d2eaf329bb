/*
 * Declares one chat call that pushes its answer through an answer stream sink while also returning
 * a ProjectChatResponse.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IGeneralChatService
{
    Task<ProjectChatResponse> AskAsync(
        Guid userId,
        ProjectChatRequest request,
        IAnswerStreamSink sink,
        CancellationToken ct = default);
}
