/*
 * Declares the shared-list contract covering lists, their items and item photos. Every method
 * takes the acting user's id first; changes report back through OpResult, while reads return DTOs.
 * Lists are addressed by listId, items by itemId and photos by photoId, so item and photo calls
 * never need the owning list id. Photos go in as a Stream with a file name and content type, and
 * come back out as a FileDownload.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Ortak listeler: listeler, maddeler ve madde fotograflari. Tum islemler
/// kullanici baglamiyla cagrilir.
/// </summary>
public interface ITodoListService
{
    // ---- Listeler ----
    Task<TodoListBoardDto> GetBoardAsync(Guid userId, Guid contractId, bool archived = false, CancellationToken ct = default);
    /// <summary>
    /// includeDone has no default here, unlike the archived flag of GetBoardAsync, so every caller
    /// must choose it explicitly.
    /// </summary>
    Task<TodoListDto> GetListAsync(Guid userId, Guid listId, bool includeDone,
        CancellationToken ct = default);
    Task<OpResult> CreateListAsync(Guid userId, TodoListSaveRequest request, CancellationToken ct = default);
    Task<OpResult> UpdateListAsync(Guid userId, Guid listId, TodoListSaveRequest request,
        CancellationToken ct = default);
    /// <summary>
    /// A single call covers both directions: the archived flag gives the target state, matching the
    /// archived filter of GetBoardAsync.
    /// </summary>
    Task<OpResult> ArchiveListAsync(Guid userId, Guid listId, bool archived, CancellationToken ct = default);
    Task<OpResult> DeleteListAsync(Guid userId, Guid listId, CancellationToken ct = default);
    Task<OpResult> MoveListAsync(Guid userId, Guid listId, TodoListMoveRequest request,
        CancellationToken ct = default);
    Task<OpResult> SetMemberAsync(Guid userId, Guid listId, TodoListMemberRequest request,
        CancellationToken ct = default);

    // ---- Maddeler ----
    Task<OpResult> AddItemAsync(Guid userId, Guid listId, TodoListItemSaveRequest request,
        CancellationToken ct = default);
    /// <summary>
    /// Items are created under a listId, but afterwards they are updated, marked done, deleted and
    /// moved by itemId alone.
    /// </summary>
    Task<OpResult> UpdateItemAsync(Guid userId, Guid itemId, TodoListItemSaveRequest request,
        CancellationToken ct = default);
    Task<OpResult> SetItemDoneAsync(Guid userId, Guid itemId, bool done, CancellationToken ct = default);
    Task<OpResult> DeleteItemAsync(Guid userId, Guid itemId, CancellationToken ct = default);
    Task<OpResult> MoveItemAsync(Guid userId, Guid itemId, TodoListMoveRequest request,
        CancellationToken ct = default);

    // ---- Fotograflar ----
    Task<OpResult> AddPhotoAsync(Guid userId, Guid itemId, string fileName, string contentType,
        Stream content, CancellationToken ct = default);
    Task<FileDownload> OpenPhotoAsync(Guid userId, Guid photoId, CancellationToken ct = default);
    Task<OpResult> DeletePhotoAsync(Guid userId, Guid photoId, CancellationToken ct = default);

    /// <summary>Kontrat ozeti icin listeler.</summary>
    Task<List<TodoListDto>> GetForDashboardAsync(Guid userId, Guid contractId,
        CancellationToken ct = default);
}
