/*
 * Stores one logical block of a meeting note, ordered by Ordinal and placed by a Start offset and
 * Length, with its own processing status starting at "Pending", a call count, extracted items as
 * JSON, an error and timing.
 */
namespace Telrito.Domain.Entities;


/// <summary>Jednostka logiczna protokołu, niezależna od oryginalnej numeracji OCR.</summary>
public class MeetingNoteBlock
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid NoteId { get; set; }
    public MeetingNote? Note { get; set; }
    public int Ordinal { get; set; }
    public int Start { get; set; }
    public int Length { get; set; }
    public string Header { get; set; } = string.Empty;
    public string Status { get; set; } = "Pending";
    public string? ItemsJson { get; set; }
    public int Calls { get; set; }
    public bool Unchanged { get; set; }
    public Guid? InheritedFromNoteId { get; set; }
    public string? OpenItemIdsJson { get; set; }
    public string? Error { get; set; }
    public DateTime? StartedAt { get; set; }
    public DateTime? FinishedAt { get; set; }
}
