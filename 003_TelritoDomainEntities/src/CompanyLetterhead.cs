namespace Telrito.Domain.Entities;

/// <summary>
/// Logo naglowka pisma firmy - JEDNO na firme,
/// wspoldzielone przez kazdy kontrakt (jak pliki firmowe). Podklad
/// graficzny nadruku; po wczytaniu pliku dodatkowo
/// tokeny naglowka (TokensJson).
/// </summary>
public class CompanyLetterhead
{
    public Guid Id { get; set; } = Guid.NewGuid();
    /// <summary>
    /// Keyed by company, not contract, so every contract of the company shares this logo. Nothing
    /// here enforces one row per company.
    /// </summary>
    public Guid CompanyId { get; set; }
    public Company? Company { get; set; }
    public string FileName { get; set; } = string.Empty;
    public string? Sha256 { get; set; }
    public long Size { get; set; }
    public string StoragePath { get; set; } = string.Empty;
    /// <summary>
    /// Null until the uploaded file has been read for header tokens.
    /// </summary>
    public string? TokensJson { get; set; }
    public DateTime UploadedAt { get; set; } = DateTime.UtcNow;
    public Guid? UploadedByUserId { get; set; }
}
