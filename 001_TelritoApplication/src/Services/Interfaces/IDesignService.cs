/*
 * Declares design documentation operations scoped by user and contract: groups, files inside
 * groups, and reads of facts, sections, materials, block maps and references, plus export and
 * chat. Several reads return nullable DTOs, so callers must handle null. ChatAsync takes
 * allowFullScan, which defaults to true, and the chat job's state is read by job id through
 * GetChatJobAsync. RunFullScanJobAsync takes only a job id and no user or contract id.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Dokumentacja projektowa: grupy i pliki, fakty, sekcje, materiały, mapa bloków, odwołania, eksport i rozmowa.</summary>
public interface IDesignService
{
    // --- grupy ---
    Task<DesignHomeDto?> ListGroupsAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>
    /// Create and update share DesignGroupRequest; update and delete address the group by its id.
    /// </summary>
    Task<OpResult> CreateGroupAsync(Guid userId, Guid contractId, DesignGroupRequest request, CancellationToken ct = default);
    Task<OpResult> UpdateGroupAsync(Guid userId, Guid contractId, Guid groupId, DesignGroupRequest request, CancellationToken ct = default);
    Task<OpResult> DeleteGroupAsync(Guid userId, Guid contractId, Guid groupId, CancellationToken ct = default);

    // --- pliki ---
    Task<DesignGroupDetailDto?> GetGroupAsync(Guid userId, Guid contractId, Guid groupId, CancellationToken ct = default);
    /// <summary>Wgranie plików do grupy.</summary>
    Task<OpResult> UploadAsync(Guid userId, Guid contractId, Guid groupId, IReadOnlyList<FileUpload> files, CancellationToken ct = default);
    /// <summary>
    /// File methods take the contract id and the file id but no group id; only MoveFileAsync names
    /// a group, the target one.
    /// </summary>
    Task<DesignFileDto?> GetFileAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);
    /// <summary>
    /// Reanalysis is requested per file and reports through OpResult.
    /// </summary>
    Task<OpResult> ReanalyzeFileAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);
    Task<OpResult> RenameFileAsync(Guid userId, Guid contractId, Guid fileId, string name, CancellationToken ct = default);
    Task<OpResult> MoveFileAsync(Guid userId, Guid contractId, Guid fileId, Guid targetGroupId, CancellationToken ct = default);
    Task<OpResult> DeleteFileAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);
    /// <summary>
    /// Returns a nullable FileDownload, so callers must check for null before reading the file.
    /// </summary>
    Task<FileDownload?> OpenFileAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);

    // --- odczyty techniczne ---
    /// <summary>Fakty grupy z filtrem kategorii i pliku.</summary>
    Task<List<DesignFactDto>> GetFactsAsync(Guid userId, Guid contractId, Guid groupId, string category, Guid? fileId, CancellationToken ct = default);
    /// <summary>Pojedyncza sekcja dokumentu.</summary>
    Task<DesignSectionDto?> GetSectionAsync(Guid userId, Guid contractId, Guid sectionId, CancellationToken ct = default);
    /// <summary>Materiały wyznaczone z faktów grupy.</summary>
    Task<DesignMaterialsDto?> GetMaterialsAsync(Guid userId, Guid contractId, Guid groupId, CancellationToken ct = default);
    /// <summary>Mapa bloków tekstu pliku.</summary>
    Task<List<DesignBlockMapRowDto>> GetBlockMapAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);
    /// <summary>Zapis mapy bloków tekstu pliku.</summary>
    Task<OpResult> SaveBlockMapAsync(Guid userId, Guid contractId, Guid fileId, SaveDesignBlockMapRequest request, CancellationToken ct = default);
    /// <summary>Odwołania grupy.</summary>
    Task<List<DesignRefDto>> GetRefsAsync(Guid userId, Guid contractId, Guid groupId, CancellationToken ct = default);
    /// <summary>Eksport faktów grupy do pliku.</summary>
    Task<FileDownload> ExportFactsAsync(Guid userId, Guid contractId, Guid groupId, CancellationToken ct = default);
    /// <summary>Rozmowa o dokumentach grupy.</summary>
    Task<DesignSearchResponse> ChatAsync(Guid userId, Guid contractId, Guid groupId, DesignChatRequest request, bool allowFullScan = true, CancellationToken ct = default);
    /// <summary>Stan zadania rozmowy.</summary>
    Task<DesignChatJobDto?> GetChatJobAsync(Guid userId, Guid contractId, Guid jobId, CancellationToken ct = default);
    /// <summary>Pełny skan w tle.</summary>
    Task RunFullScanJobAsync(Guid jobId, CancellationToken ct = default);
}
