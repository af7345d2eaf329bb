/*
 * Request bodies for editing an outreach subject or body, and for sending messages by id.
 */
namespace Telrito.Application.DTOs;

public class EditOutreachRequest
{
    public string? Subject { get; set; }
    public string? Body { get; set; }
}

public class SendOutreachRequest
{
    public List<Guid> MessageIds { get; set; } = new();
}
