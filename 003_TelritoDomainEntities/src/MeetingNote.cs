namespace Telrito.Domain.Entities;


/// <summary>Protokół dodany do serii (Panel albo Email).</summary>
public class MeetingNote
{
    public Guid Id { get; set; } = Guid.NewGuid();
    /// <summary>
    /// ContractId is stored alongside SeriesId and must match the contract of the series.
    /// </summary>
    public Guid SeriesId { get; set; }
    public Guid ContractId { get; set; }
    public MeetingSeries? Series { get; set; }
    // Data PROTOKOŁU (dzień posiedzenia), nie data dodania.
    public DateOnly HeldOn { get; set; }
    /// <summary>
    /// When true, HeldOn is an assumed date that still awaits confirmation.
    /// </summary>
    public bool HeldOnGuessed { get; set; } // data nie podana w tekście - koordynator potwierdza
    public string? Place { get; set; }
    public string? AttendeesJson { get; set; } // JSON tablica
    public string? Title { get; set; }
    public string Source { get; set; } = "Panel"; // Panel | Email
    public Guid? FileId { get; set; } // oryginalny plik (PDF/docx); null gdy wklejono tekst
    public ProjectFile? File { get; set; }
    public string? TextContent { get; set; }
    public Guid? EntryId { get; set; }
    public string? AnalysisError { get; set; } // powód niepowodzenia analizy
    /// <summary>
    /// Plain strings. The code compares them exactly, so spelling and case must stay as listed.
    /// </summary>
    public string AnalysisStatus { get; set; } = "None"; // None | Pending | Analyzing | Done | Failed
    public string? Summary { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? AnalyzedAt { get; set; }
    public DateTime? NotifiedAt { get; set; }
    public Guid SubmittedByUserId { get; set; } // kto dodal (Panel i Email)
    // Gdy tekst nie miesci sie bezpiecznie w jednym oknie modelu, plik
    // jest analizowany blokami.
    public string SizeClass { get; set; } = MeetingSizeClasses.Small;
    public string? StructureJson { get; set; }
    /// <summary>
    /// Progress is BlocksDone / BlocksTotal, e.g. 3 of 12 gives 25%. BlocksTotal starts at 0, so
    /// guard the division.
    /// </summary>
    public int BlocksTotal { get; set; }
    public int BlocksDone { get; set; }
    public DateTime? ScheduledFor { get; set; } // zatwierdzony start analizy dużego pliku
    public string? ScheduleNote { get; set; }   // nocny zakres lub proponowany termin dzienny
    public DateTime? AnalysisStartedAt { get; set; }
    /// <summary>
    /// Null until a pace exists. With 9 blocks left at 40 s each, about 360 s remain.
    /// </summary>
    public int? SecondsPerBlock { get; set; }   // adaptacyjne tempo
}
