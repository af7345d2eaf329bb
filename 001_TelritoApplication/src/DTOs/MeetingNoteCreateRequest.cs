/*
 * Request creating a meeting note; every field, including the text, is optional.
 */
namespace Telrito.Application.DTOs;

public class MeetingNoteCreateRequest
{
    public DateOnly? HeldOn { get; set; }
    public string? Place { get; set; }
    public string? Title { get; set; }
    public string? Text { get; set; }
}
