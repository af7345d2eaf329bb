namespace Telrito.Domain.Entities;

/// <summary>
/// Szablon karty wgrany dla budowy wraz ze strukturą, mapowaniem i wynikiem analizy.
/// </summary>
public class CardTemplate
{
    /// <summary>
    /// No default Id, unlike most of the amendment entities.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public string FileName { get; set; } = string.Empty;
    /// <summary>Ścieżka względna do pliku w Storage/.</summary>
    public string StoragePath { get; set; } = string.Empty;
    /// <summary>Docx | Pdf — określa docelowy format podglądu i sporządzania.</summary>
    public string Format { get; set; } = "Docx";
    /// <summary>
    /// Version starts at 1 for a new upload.
    /// </summary>
    public int Version { get; set; } = 1;
    /// <summary>PendingMapping | Mapped | Failed — status pipeline'u (ekstrakcja → AI → mapowanie).</summary>
    public string Status { get; set; } = "PendingMapping";
    /// <summary>Ścieżka względna do podglądu PDF.</summary>
    public string? PreviewPdfPath { get; set; }
    public string? StructureJson { get; set; }
    public string? MappingJson { get; set; }
    /// <summary>
    /// Non-nullable: every template must have an uploader, while approval fields stay null until
    /// approved.
    /// </summary>
    public Guid UploadedByUserId { get; set; }
    public Guid? ApprovedByUserId { get; set; }
    public DateTime? ApprovedAt { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Null until analysis has produced a confidence score.
    /// </summary>
    public double? AiConfidence { get; set; }
    public string? AnalysisJson { get; set; }

    public Contract Contract { get; set; } = null!;
}
