namespace Telrito.Domain.Entities;

/// <summary>
/// Powiązanie korespondencji z tematem rejestru -
/// automatyczne i ręczne. UNIQUE (EntryId, IssueId).
/// </summary>
public class CorrespondenceTopic
{
    /// <summary>
    /// The unique (EntryId, IssueId) pair means a second link attempt must update the existing row
    /// rather than insert.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid EntryId { get; set; }
    public CorrespondenceEntry Entry { get; set; } = null!;
    public Guid IssueId { get; set; }
    public ContractIssue Issue { get; set; } = null!;
    public string Source { get; set; } = "User";
    /// <summary>
    /// Confidence defaults to 1, which fits manual user links; automatic links should set a lower
    /// value.
    /// </summary>
    public double Confidence { get; set; } = 1;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
