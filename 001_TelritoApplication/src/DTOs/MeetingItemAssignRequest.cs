/*
 * Assigns a meeting item to a user or subcontractor, with an optional due date.
 */
namespace Telrito.Application.DTOs;

public class MeetingItemAssignRequest
{
    public Guid? UserId { get; set; }
    public Guid? SubcontractorId { get; set; }
    public DateOnly? DueOn { get; set; }
}
