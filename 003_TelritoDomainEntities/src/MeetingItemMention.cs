namespace Telrito.Domain.Entities;

/// <summary>
/// Wzmianka pozycji w protokole: cytat, status i termin z danego posiedzenia.
/// </summary>
public class MeetingItemMention
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ItemId { get; set; }
    public MeetingItem? Item { get; set; }
    public Guid NoteId { get; set; }
    /// <summary>
    /// The meeting date is kept on the row, so it must agree with the HeldOn of the note.
    /// </summary>
    public DateOnly HeldOn { get; set; }
    public string? Quote { get; set; }
    public string? StatusRaw { get; set; }
    public string? DueRaw { get; set; }
    /// <summary>
    /// DueRaw keeps the text as written. DueOn stays null when that text gives no definite date.
    /// </summary>
    public DateOnly? DueOn { get; set; }
    public string? Reason { get; set; }
    public DateOnly? DoneOn { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
