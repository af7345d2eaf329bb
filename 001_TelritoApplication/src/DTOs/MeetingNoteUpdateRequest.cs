/*
 * Update request with the creation fields, minus the text.
 */
namespace Telrito.Application.DTOs;

public class MeetingNoteUpdateRequest
{
    public DateOnly? HeldOn { get; set; }
    public string? Place { get; set; }
    public string? Title { get; set; }
}
