namespace Telrito.Application.DTOs;

/// <summary>
/// Jedna sekcja drukowanego protokołu spotkania.
/// </summary>
public class MeetingDocSectionDto
{
    public string Header { get; set; } = string.Empty;
    public int Ordinal { get; set; }
    /// <summary>
    /// Żaden punkt sekcji nie zmienił się od poprzedniego spotkania serii.
    /// </summary>
    public bool Unchanged { get; set; }
    public List<MeetingDocItemDto> Items { get; set; } = new();
}

/// <summary>
/// Jeden wiersz dokumentu sekcji — pozycja rejestru i to, jak wyglądała
/// na tym spotkaniu.
/// </summary>
public class MeetingDocItemDto
{
    /// <summary>
    /// Item carries the register state; the Mention fields hold how this particular meeting
    /// recorded it.
    /// </summary>
    public bool Own { get; set; }
    public DateOnly? FirstHeldOn { get; set; }
    public string? MentionStatus { get; set; }
    public string? MentionDueRaw { get; set; }
    /// <summary>
    /// Defaults to an empty item so a partly built row never exposes a null Item.
    /// </summary>
    public MeetingItemDto Item { get; set; } = new();
    public List<string> History { get; set; } = new();
}
