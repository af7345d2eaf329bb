namespace Telrito.Domain.Entities;

/// <summary>
/// Rewizja generacji karty — CardModelJson to snapshot modelu karty z chwili generacji.
/// </summary>
public class TelritoRevision
{
    public Guid Id { get; set; }
    public Guid RequestId { get; set; }
    /// <summary>
    /// Matches the value of TelritoRequest.Revision at the time this snapshot was taken.
    /// </summary>
    public int Revision { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>Powód generacji, np. "Pierwsza generacja".</summary>
    public string? Reason { get; set; }

    /// <summary>Snapshot modelu karty z momentu generacji.</summary>
    public string? CardModelJson { get; set; }

    /// <summary>
    /// The package of this revision, kept even after the request gets a newer one.
    /// </summary>
    public string? PackagePdfPath { get; set; }
    public string? PackageSha256 { get; set; }
    public Guid CreatedByUserId { get; set; }
}
