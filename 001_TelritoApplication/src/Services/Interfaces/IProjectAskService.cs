/*
 * Declares a single question-and-answer call about one contract, returning a ProjectAnswerDto.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IProjectAskService
{
    Task<ProjectAnswerDto> AskAsync(
        Guid userId,
        Guid contractId,
        ProjectAskRequest request,
        CancellationToken ct = default);
}
