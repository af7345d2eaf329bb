/*
 * Directed link from one correspondence entry to another within a contract, with its kind, how it
 * was found, a confidence score and an optional quote. New links default to "Nawiazuje",
 * "RefMatch" and confidence 0.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Relacja między wpisami korespondencji (np. pismo "odpowiada w sprawie" wpisu).
/// </summary>
public class CorrespondenceLink
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Guid FromEntryId { get; set; }
    public CorrespondenceEntry FromEntry { get; set; } = null!;
    public Guid ToEntryId { get; set; }
    public CorrespondenceEntry ToEntry { get; set; } = null!;
    public string Kind { get; set; } = "Nawiazuje";
    public string Source { get; set; } = "RefMatch";
    public double Confidence { get; set; }
    public string? Quote { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
