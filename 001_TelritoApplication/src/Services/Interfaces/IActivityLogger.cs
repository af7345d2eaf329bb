/*
 * Declares an asynchronous log of an action, optionally tied to a user, a contract and details.
 */
namespace Telrito.Application.Services.Interfaces;

public interface IActivityLogger
{
    Task LogAsync(
        string action,
        Guid? userId = null,
        Guid? contractId = null,
        string? details = null,
        CancellationToken ct = default);
}
