/*
 * One row of the meeting-analysis queue. It carries note and contract identity, analysis progress
 * counts, status texts and timing.
 */
namespace Telrito.Application.DTOs;

/// <summary>
/// Wiersz zbiorczej kolejki analizy spotkań.
/// </summary>
public class MeetingQueueRowDto
{
    public Guid NoteId { get; set; }
    public Guid ContractId { get; set; }
    public string ContractName { get; set; } = string.Empty;
    public string SeriesName { get; set; } = string.Empty;
    public DateOnly HeldOn { get; set; }
    public string? Title { get; set; }
    public int Pages { get; set; }
    public int BlocksTotal { get; set; }
    /// <summary>
    /// Paired with BlocksTotal as a progress count, e.g. 3 done of 12.
    /// </summary>
    public int BlocksDone { get; set; }
    public string SizeLabel { get; set; } = string.Empty;
    public string AnalysisStatus { get; set; } = string.Empty;
    public string StateText { get; set; } = string.Empty;
    public DateTime? ScheduledFor { get; set; }
    public DateTime? AnalysisStartedAt { get; set; }
    public DateTime CreatedAt { get; set; }
    /// <summary>
    /// Independent flag; the AnalysisStatus string is not tied to it in this class.
    /// </summary>
    public bool Paused { get; set; }
}
