namespace Telrito.Application.DTOs;

/// <summary>
/// Podpowiedź systemu, do której serii należy nowy protokół.
/// </summary>
public sealed record MeetingSeriesSuggestion(
    Guid SeriesId,
    string SeriesName,
    string? Confidence,
    string Quote);
