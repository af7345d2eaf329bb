/*
 * Manages a contract's folder tree and its files. The tree and folder listings are read; folders
 * are created, renamed, moved, given a direction and deleted. Files are uploaded, renamed, moved,
 * deleted and opened singly or as a ZIP. Folder sub-templates can be listed and applied, and the
 * default folder structure can be created or topped up. Every member except EnsureTemplateAsync
 * takes a required userId; EnsureTemplateAsync takes it as nullable and returns an int.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IProjectFilesService
{
    Task<List<FolderNodeDto>> GetTreeAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>
    /// FolderId and search are both nullable, so a listing can be requested without choosing a
    /// folder or a query.
    /// </summary>
    Task<FolderListingDto> ListAsync(Guid userId, Guid contractId, Guid? folderId, string? search, CancellationToken ct = default);
    Task<ProjectFileDto> GetFileInfoAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);

    Task<OpResult> CreateFolderAsync(Guid userId, Guid contractId, CreateFolderRequest request, CancellationToken ct = default);
    Task<OpResult> RenameFolderAsync(Guid userId, Guid contractId, Guid folderId, string name, CancellationToken ct = default);
    /// <summary>
    /// TargetFolderId is nullable here, unlike in MoveFileAsync, so a folder may be moved without a
    /// target folder, while a file always needs one.
    /// </summary>
    Task<OpResult> MoveFolderAsync(Guid userId, Guid contractId, Guid folderId, Guid? targetFolderId, CancellationToken ct = default);
    Task<OpResult> SetFolderDirectionAsync(Guid userId, Guid contractId, Guid folderId, SetDirectionRequest request, CancellationToken ct = default);
    Task<OpResult> DeleteFolderAsync(Guid userId, Guid contractId, Guid folderId, CancellationToken ct = default);

    Task<List<FolderTemplateDto>> GetSubTemplatesAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<OpResult> ApplySubTemplateAsync(Guid userId, Guid contractId, ApplyTemplateRequest request, CancellationToken ct = default);

    Task<OpResult> UploadAsync(Guid userId, Guid contractId, Guid folderId, IReadOnlyList<FileUpload> files, CancellationToken ct = default);
    Task<OpResult> RenameFileAsync(Guid userId, Guid contractId, Guid fileId, string name, CancellationToken ct = default);
    /// <summary>Przenosi plik do wskazanego folderu.</summary>
    Task<OpResult> MoveFileAsync(Guid userId, Guid contractId, Guid fileId, Guid targetFolderId, CancellationToken ct = default);
    Task<OpResult> DeleteFileAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);

    Task<FileDownload> OpenFileAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);

    /// <summary>ZIP wskazanych plików lub całego folderu.</summary>
    Task<FileDownload> OpenZipAsync(Guid userId, Guid contractId, IReadOnlyList<Guid>? fileIds, Guid? folderId, CancellationToken ct = default);

    /// <summary>Zakłada domyślną strukturę katalogów projektu.</summary>
    Task<int> EnsureTemplateAsync(Guid contractId, Guid? userId, CancellationToken ct = default);

    /// <summary>Dodaje do istniejącego projektu brakujące katalogi domyślnego drzewa.</summary>
    Task<OpResult> TopUpTemplateAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
