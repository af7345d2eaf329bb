namespace Telrito.Domain.Entities;

/// <summary>
/// Załącznik wiadomości modułu poczty. SHA256 równy wcześniej widzianemu
/// zapisuje tylko powiązanie z istniejącym plikiem (`DuplicateOfFileId`).
/// </summary>
public class MailAttachment
{
    /// <summary>
    /// Id is Guid.Empty until assigned.
    /// </summary>
    public Guid Id { get; set; }
    public Guid MessageId { get; set; }
    public MailMessage? Message { get; set; }
    public string FileName { get; set; } = string.Empty;
    public string? ContentType { get; set; }
    public long FileSize { get; set; }
    /// <summary>
    /// Defaults to an empty string, not null, so an attachment without a computed hash has the
    /// empty value for deduplication.
    /// </summary>
    public string Sha256 { get; set; } = string.Empty; // deduplikacja
    public string StoragePath { get; set; } = string.Empty; // bajty poza bazą
    public Guid? ProjectFileId { get; set; }      // po zarchiwizowaniu wskaźnik do ProjectFiles
    /// <summary>
    /// Set when the hash matches a file already stored, instead of archiving a second copy.
    /// </summary>
    public Guid? DuplicateOfFileId { get; set; }  // ten sam Sha256 co istniejący ProjectFile
    /// <summary>
    /// Rodzaj dokumentu ustalony z zawartości, a nie z nazwy pliku.
    /// </summary>
    public string? DocKind { get; set; }
    /// <summary>
    /// Null until an action is taken on the attachment.
    /// </summary>
    public string? ActionTaken { get; set; } // Archived | AmendmentSuggested | NotApplicable
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
