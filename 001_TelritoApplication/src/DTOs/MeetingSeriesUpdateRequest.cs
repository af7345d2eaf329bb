/*
 * Update request in which every field is nullable, unlike the creation request's name.
 */
namespace Telrito.Application.DTOs;

public class MeetingSeriesUpdateRequest
{
    public string? Name { get; set; }
    public string? Description { get; set; }
    public string? PartyRole { get; set; }
    public string? Cadence { get; set; }
}
