/*
 * Defines the letter registry of one contract: letters are listed, read, created, edited, deleted
 * and exported, moved through the mail review, and queued for analysis. Every member takes the
 * acting userId and the contractId, so each call is scoped to one user within one project.
 * Creation may carry an optional FileUpload, while RegisterFromFileAsync turns an already stored
 * project file into a letter.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface ILetterService
{
    /// <summary>
    /// Direction, status and search are plain strings rather than enums, so callers must pass the
    /// exact values the implementation expects.
    /// </summary>
    Task<LetterRegistryDto> GetRegistryAsync(
        Guid userId, Guid contractId, string direction, string status, string search, CancellationToken ct = default);

    Task<LetterDto> GetAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);

    /// <summary>
    /// Upload is nullable, so a letter can be created from the request data alone, without a file.
    /// </summary>
    Task<OpResult> CreateAsync(Guid userId, Guid contractId, CreateLetterRequest request, FileUpload? upload, CancellationToken ct = default);

    /// <summary>Zapis zmian pisma.</summary>
    Task<OpResult> UpdateAsync(Guid userId, Guid contractId, Guid letterId, UpdateLetterRequest request, CancellationToken ct = default);

    Task<OpResult> SetResponseAsync(Guid userId, Guid contractId, Guid letterId, SetLetterResponseRequest request, CancellationToken ct = default);

    Task<OpResult> DeleteAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);

    Task<List<LetterMailReviewItemDto>> GetMailReviewAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    Task<OpResult> DemoteToMailAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);

    Task<OpResult> ConfirmRankAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);

    /// <summary>
    /// Returns an OpResult when the work is queued, not an analysis result.
    /// </summary>
    Task<OpResult> EnqueueAnalysisAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);

    /// <summary>Rejestruje istniejący plik jako pismo wskazanego kierunku.</summary>
    Task<OpResult> RegisterFromFileAsync(Guid userId, Guid contractId, Guid fileId, string direction, CancellationToken ct = default);

    /// <summary>ProjectFiles.<c>Id</c> → <c>LetterId</c> dla projektu (widok drzewa plików).</summary>
    Task<Dictionary<Guid, Guid>> GetFileLetterMapAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    /// <summary>Eksport rejestru pism.</summary>
    Task<FileDownload> ExportAsync(Guid userId, Guid contractId, string direction, CancellationToken ct = default);

    Task<LetterClauseDto> GetClauseAsync(Guid userId, Guid contractId, Guid clauseId, CancellationToken ct = default);

    /// <summary>Oryginalny plik pisma.</summary>
    Task<FileDownload> DownloadAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);
}
