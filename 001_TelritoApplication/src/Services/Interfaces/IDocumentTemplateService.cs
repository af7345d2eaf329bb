using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Biblioteka szablonów pism + wypełnianie tokenów danymi projektu.</summary>
public interface IDocumentTemplateService
{
    /// <summary>Szablony firmy (contractId == null) + projektu, z informacją skąd pochodzą.</summary>
    Task<List<DocumentTemplateDto>> ListAsync(Guid userId, Guid? contractId, CancellationToken ct = default);
    /// <summary>
    /// Looks up one template by id on behalf of the given user; contractId is not passed here, so
    /// the template id alone selects it.
    /// </summary>
    Task<DocumentTemplateDto> GetAsync(Guid userId, Guid templateId, CancellationToken ct = default);

    /// <summary>Tworzy szablon. contractId w request: null = firmowy; konkretny = projektowy.</summary>
    Task<OpResult> UploadAsync(Guid userId, Stream content, string fileName, SaveTemplateRequest request, CancellationToken ct = default);
    /// <summary>
    /// Takes the same request as upload; no stream here, so the file content is not replaced
    /// through this call.
    /// </summary>
    Task<OpResult> UpdateAsync(Guid userId, Guid templateId, SaveTemplateRequest request, CancellationToken ct = default);
    /// <summary>
    /// Reports the outcome through OpResult instead of throwing for ordinary refusals.
    /// </summary>
    Task<OpResult> DeleteAsync(Guid userId, Guid templateId, CancellationToken ct = default);

    /// <summary>
    /// Returns the stored template file for the given user.
    /// </summary>
    Task<FileDownload> DownloadAsync(Guid userId, Guid templateId, CancellationToken ct = default);

    /// <summary>Lista wspieranych tokenów; kind zawęża pola do danego typu pisma ("pismo"/"weryfikata"/"trojstronne"|null=wszystkie).</summary>
    List<TokenDefDto> Tokens(string kind);

    /// <summary>Pomocnik "Generuj szablon": proponuje formularz zamiast stałych frazesów (heurystyka + AI re-ranking).</summary>
    Task<TokenizeProposalDto> ProposeTokensAsync(Guid userId, Stream content, string fileName, string kind, CancellationToken ct = default);

    /// <summary>Wstawia tokeny w szablon (jeden plik: zapisuje nowy szablon; dwa: zapisuje też przykład wypełnienia).</summary>
    Task<OpResult> ApplyTokensAsync(Guid userId, Guid templateId, TokenizeApplyRequest request, CancellationToken ct = default);

    /// <summary>
    /// Renders the template for viewing without any caller-supplied values, unlike FillAsync which
    /// takes scalars and items.
    /// </summary>
    Task<FileDownload> PreviewAsync(Guid userId, Guid templateId, CancellationToken ct = default);

    /// <summary>
    /// Wypełnia szablon wartościami skalarnymi oraz listą przedmiotów. Bez zapisu do DB, zwraca zawartość pliku.
    /// Używane także przez wiadomość wychodzącą — tę samą drogą co podgląd szablonu (jeden silnik).
    /// </summary>
    Task<byte[]> FillAsync(
        Guid templateId,
        IReadOnlyDictionary<string, string> scalars,
        IReadOnlyList<IReadOnlyDictionary<string, string>> items,
        CancellationToken ct = default);

    /// <summary>
    /// Rozstrzyga domyślny szablon dla firmy/projektu i rodzaju (kind): projektowy nadpisuje firmowy.
    /// Zwraca TemplateId lub null.
    /// </summary>
    Task<Guid?> ResolveAsync(Guid companyId, Guid? contractId, string kind, CancellationToken ct = default);
}
