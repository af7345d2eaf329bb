/*
 * Reads or starts a ResourceUsageStateDto synchronously; GetState takes a startIfEmpty flag.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IResourceUsageService
{
    ResourceUsageStateDto GetState(bool startIfEmpty);

    ResourceUsageStateDto Start();
}
