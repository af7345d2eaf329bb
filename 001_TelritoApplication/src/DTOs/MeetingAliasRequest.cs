/*
 * Request naming an alias, optionally tied to a subcontractor or party.
 */
namespace Telrito.Application.DTOs;

public class MeetingAliasRequest
{
    public string Name { get; set; } = string.Empty;
    public Guid? SubcontractorId { get; set; }
    public string? Party { get; set; }
}
