/*
 * Describes a stored document file with its type, title, optional manufacturer, dates, storage
 * details, source, extraction results and verification, plus its links to materials. Its only
 * behaviour is IsExpired, which compares the expiry date with a given day.
 */
using System.Text.Json.Serialization;

namespace Telrito.Domain.Entities;

public class Document
{
    public Guid Id { get; set; }
    public Guid? CompanyId { get; set; }

    public string DocType { get; set; } = "Inne";               // DocumentTypes.*
    public string Title { get; set; } = string.Empty;
    public Guid? ManufacturerId { get; set; }
    public Manufacturer? Manufacturer { get; set; }

    // --- metadata ---
    public string? DocNumber { get; set; }
    public DateOnly? IssueDate { get; set; }
    public DateOnly? ExpiryDate { get; set; }
    public string? Language { get; set; }                 // pl | en

    // --- plik ---
    public string FileName { get; set; } = string.Empty;
    public string StoragePath { get; set; } = string.Empty;
    public string? ContentType { get; set; }
    public long FileSize { get; set; }
    public int? PageCount { get; set; }
    public string Sha256 { get; set; } = string.Empty;          // dedup

    // --- źródło ---
    public string? SourceUrl { get; set; }
    public string SourceType { get; set; } = "UserUpload";

    // --- ekstrakcja ---
    public string? ExtractedJson { get; set; }                  // null = jeszcze nie przetworzony
    /// <summary>
    /// Extracted text is kept out of JSON output, which stays limited to metadata.
    /// </summary>
    [JsonIgnore] public string? TextContent { get; set; }       // wyciągnięty tekst
    public double? AiConfidence { get; set; }

    // --- weryfikacja ---
    public Guid? VerifiedByUserId { get; set; }
    public DateTime? VerifiedAt { get; set; }

    public Guid UploadedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Starts as an empty list and is excluded from JSON.
    /// </summary>
    [JsonIgnore] public List<DocumentMaterialLink> Materials { get; set; } = new();

    /// <summary>
    /// Lifted comparison: a null ExpiryDate gives false, and a document expiring on the given day
    /// is not yet expired.
    /// </summary>
    public bool IsExpired(DateOnly on) => ExpiryDate < on;
}
