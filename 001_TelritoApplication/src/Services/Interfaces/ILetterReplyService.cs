using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Every call is scoped by user, contract and letter, so one letter has at most one reply addressed
/// this way.
/// </summary>
public interface ILetterReplyService
{
    /// <summary>
    /// Opens the reply workflow for the letter; later calls here use the same letter id.
    /// </summary>
    Task<OpResult> StartAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);
    /// <summary>
    /// Reads the reply state for the letter, including plan and draft.
    /// </summary>
    Task<LetterReplyDto> GetAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);
    /// <summary>
    /// Edits the reply plan directly, while ApplyPlanChangesAsync confirms proposed changes.
    /// </summary>
    Task<OpResult> UpdatePlanAsync(Guid userId, Guid contractId, Guid letterId, UpdateReplyPlanRequest request, CancellationToken ct = default);
    /// <summary>
    /// Calendar view derived from the reply plan of this letter.
    /// </summary>
    Task<List<ReplyCalendarEntryDto>> CalendarAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);
    /// <summary>Przebudowuje zadania planu z aktualnego kontekstu pisma. Nie rusza treści odpowiedzi.</summary>
    Task<OpResult> ReseedPlanAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);

    /// <summary>
    /// Returns at most take messages, 100 by default.
    /// </summary>
    Task<List<LetterChatMessageDto>> GetChatAsync(
        Guid userId, Guid contractId, Guid letterId, int take = 100, CancellationToken ct = default);
    /// <summary>
    /// This overload carries no tile context; the one below adds the unsaved state the user sees.
    /// </summary>
    Task<LetterChatReplyDto> ChatAsync(
        Guid userId, Guid contractId, Guid letterId, string message, CancellationToken ct = default);
    /// <summary>Rozmowa z lokalnym stanem kafla (niezapisane zaznaczenia / pending edity),
    /// żeby chat znał dokładnie to, co użytkownik widzi.</summary>
    Task<LetterChatReplyDto> ChatAsync(
        Guid userId, Guid contractId, Guid letterId, string message, string context, CancellationToken ct = default);
    /// <summary>Ostrożny asystent edycji: proponuje odwoływalne zmiany draftu i opisuje je czytelnie.</summary>
    Task<DraftEditResultDto> EditDraftAsync(
        Guid userId, Guid contractId, Guid letterId, DraftEditRequest request, CancellationToken ct = default);
    /// <summary>Zatwierdza wybrane edycje draftu.</summary>
    Task<DraftEditResultDto> ApplyDraftEditsAsync(
        Guid userId, Guid contractId, Guid letterId, ApplyDraftEditsRequest request, CancellationToken ct = default);
    /// <summary>Zatwierdza zmiany planu odpowiedzi.</summary>
    Task<PlanChangeResultDto> ApplyPlanChangesAsync(
        Guid userId, Guid contractId, Guid letterId, ApplyPlanChangesRequest request, CancellationToken ct = default);
    /// <summary>
    /// Removes the chat history for this letter's reply.
    /// </summary>
    Task<OpResult> ClearChatAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);

    /// <summary>Kolejkuje szkicowanie draftu; powrót natychmiast, robota w tle.</summary>
    Task<OpResult> EnqueueDraftAsync(Guid userId, Guid contractId, Guid letterId, string instruction, CancellationToken ct = default);
    /// <summary>
    /// Saves text typed by the user, unlike EnqueueDraftAsync which has the draft written in the
    /// background.
    /// </summary>
    Task<OpResult> UpdateDraftAsync(Guid userId, Guid contractId, Guid letterId, string draftText, CancellationToken ct = default);
    /// <summary>Przyjmuje odpowiedź.</summary>
    Task<OpResult> AcceptAsync(Guid userId, Guid contractId, Guid letterId, AcceptReplyRequest request, CancellationToken ct = default);
    /// <summary>Odrzuca odpowiedź.</summary>
    Task<OpResult> DiscardAsync(Guid userId, Guid contractId, Guid letterId, CancellationToken ct = default);
    /// <summary>Podgląd DOCX z draftu.</summary>
    Task<FileDownload> PreviewAsync(Guid userId, Guid contractId, Guid letterId, AcceptReplyRequest request, CancellationToken ct = default);
}
