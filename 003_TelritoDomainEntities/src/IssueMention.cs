/*
 * Records one mention of a contract issue in a source, by default a project file. It carries the
 * document date, an excerpt, a note (empty by default) and the party name and role, and every
 * field except Note may stay null.
 */
namespace Telrito.Domain.Entities;

/// <summary>Jedna wzmianka sprawy = jeden wiersz.</summary>
public class IssueMention
{
    public Guid Id { get; set; }
    public Guid IssueId { get; set; }
    public ContractIssue Issue { get; set; } = null!;
    public Guid ContractId { get; set; }   // denormalizacja dla indeksu zapytań

    public string SourceKind { get; set; } = "ProjectFile";
    public Guid? FileId { get; set; }
    public ProjectFile? File { get; set; }

    public DateOnly? DocDate { get; set; }
    public string? Excerpt { get; set; }
    public string Note { get; set; } = string.Empty;
    public string? PartyName { get; set; }        // denormalizacja — indeks zapytań
    public string? PartyRole { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
