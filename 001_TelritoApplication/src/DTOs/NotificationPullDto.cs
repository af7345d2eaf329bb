/*
 * Poll response with reminder and feedback lists; the totals are derived.
 */
namespace Telrito.Application.DTOs;

/// <summary>
/// Odpowiedź na odpytanie o powiadomienia.
/// </summary>
public class NotificationPullDto
{
    public int NewReminders { get; set; }
    public int NewFeedback { get; set; }
    public int NewCount => NewReminders + NewFeedback;
    /// <summary>
    /// Counts the entries in both lists, e.g. 2 reminders and 3 feedback give 5, regardless of the
    /// New counters.
    /// </summary>
    public int OpenCount => Reminders.Count + Feedback.Count;
    public List<NotificationDto> Reminders { get; set; } = new();
    public List<NotificationDto> Feedback { get; set; } = new();
}
