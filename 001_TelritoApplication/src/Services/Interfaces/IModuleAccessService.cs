/*
 * Reads a user's module access, and EnsureAsync checks one named module without returning a value.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IModuleAccessService
{
    Task<ModuleAccessDto> GetAsync(Guid userId, CancellationToken ct = default);
    Task EnsureAsync(Guid userId, string module, CancellationToken ct = default);
}
