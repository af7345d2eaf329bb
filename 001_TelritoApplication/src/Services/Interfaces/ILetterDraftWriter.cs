/*
 * Writes a reply draft from a free-text instruction, addressed only by reply id.
 */
namespace Telrito.Application.Services.Interfaces;

public interface ILetterDraftWriter
{
    Task WriteAsync(Guid replyId, string instruction, CancellationToken ct = default);
}
