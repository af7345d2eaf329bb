/*
 * Attachment of an outreach message, optionally linked by id to a card attachment.
 */
namespace Telrito.Application.DTOs;

public class OutreachAttachmentDto
{
    public Guid Id { get; set; }
    public string FileName { get; set; } = string.Empty;
    public long FileSize { get; set; }
    public string? ContentType { get; set; }
    public Guid? CardAttachmentId { get; set; }
}
