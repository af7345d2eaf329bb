using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Szablony DOCX umowy: MD5 deduplikacja, tier 1 mammoth/LO+pdftotext,
/// tier 2 LLM (w tle), zatwierdzenie ⇒ generowanie. Bez planów LLM.
/// </summary>
public interface ITemplateService
{
    /// <summary>Bieżący szablon umowy (najnowszy wg daty, drugi krok tie-breaka);
    /// null bez szablonu — blokuje Nowa umowa.</summary>
    Task<TemplateDetailDto?> GetCurrentAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    /// <summary>Upload .doc/.docx: MD5 + odrzut duplikatu, kopia do
    /// kontraktory/, preview w tle, tier 1, tier 2 w tle (gdy tryb Automatic).
    /// </summary>
    Task<OpResult> UploadAsync(Guid userId, Guid contractId, Stream content, string fileName, CancellationToken ct = default);

    /// <summary>Zapis wyborów wiodących (WypelniaJedenZespol per grupa) i
    /// wyczyszczonych propozycji = zatwierdzenie mapowania.
    /// </summary>
    Task<OpResult> SaveMappingAsync(Guid userId, Guid templateId, SaveMappingRequest request, CancellationToken ct = default);

    /// <summary>Repropose: tier 2 ponownie (Repropose true).</summary>
    Task<OpResult> ReproposeAsync(Guid userId, Guid templateId, CancellationToken ct = default);

    /// <summary>Strumień pliku szablonu (oryginał .docx albo PDF podglądu).
    /// Wspólne dla Szablony i Umów. Przypisanie strumienia
    /// przejmuje kontroler (using) albo jawny Dispose w razie błędu.
    /// </summary>
    Task<(Stream Stream, string SessionId, string FileName, string ContentType)> OpenFileAsync(Guid userId, Guid templateId, bool asPdf, CancellationToken ct = default);
}
