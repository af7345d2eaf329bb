/*
 * Request creating a meeting series; only the name is non-nullable, and it defaults to empty.
 */
namespace Telrito.Application.DTOs;

public class MeetingSeriesCreateRequest
{
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public string? PartyRole { get; set; }
    public string? Cadence { get; set; }
}
