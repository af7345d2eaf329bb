namespace Telrito.Application.DTOs;

/// <summary>
/// Предположение системы, к какой серии относится новый протокол.
/// </summary>
public sealed record MeetingSeriesSuggestion(
    Guid SeriesId,
    string SeriesName,
    string? Confidence,
    string Quote);
