/*
 * Records a name for another party within a contract, kept both as written and normalised,
 * optionally tied to a subcontractor; Party defaults to "Inny" and Source to "Participants".
 */
namespace Telrito.Domain.Entities;


/// <summary>Alias do drugiej strony względem GW.</summary>
public class MeetingPartyAlias
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string Name { get; set; } = string.Empty;
    public string NormalizedName { get; set; } = string.Empty;
    public Guid ContractId { get; set; }
    public Guid? SubcontractorId { get; set; }
    public string Party { get; set; } = "Inny";
    public string Source { get; set; } = "Participants";
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public Guid? CreatedByUserId { get; set; }
}
