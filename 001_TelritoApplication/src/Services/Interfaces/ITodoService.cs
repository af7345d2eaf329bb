using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Yapilacaklar — tekrarlanabilen hatirlaticilar. Tum islemler kullanici
/// baglamiyla cagrilir.
/// </summary>
public interface ITodoService
{
    /// <summary>
    /// horizonDays sets how many days ahead the board reaches; contractId is optional, so the board
    /// can be read without a contract.
    /// </summary>
    Task<TodoBoardDto> GetAsync(Guid userId, Guid? contractId, int horizonDays,
        CancellationToken ct = default);
    Task<OpResult> CreateAsync(Guid userId, TodoCreateRequest request, CancellationToken ct = default);
    /// <summary>
    /// Complete, cancel and snooze act on one reminder by its id.
    /// </summary>
    Task<OpResult> CompleteAsync(Guid userId, Guid reminderId, CancellationToken ct = default);
    Task<OpResult> CancelAsync(Guid userId, Guid reminderId, CancellationToken ct = default);
    /// <summary>
    /// Cancels the whole repeating series the given reminder belongs to, not only that one
    /// occurrence.
    /// </summary>
    Task<OpResult> CancelSeriesAsync(Guid userId, Guid reminderId, CancellationToken ct = default);
    Task<OpResult> SnoozeAsync(Guid userId, Guid reminderId, TodoSnoozeRequest request,
        CancellationToken ct = default);

    /// <summary>
    /// Takvimden tamamla/iptal.
    /// </summary>
    Task<OpResult> SetTimelineDoneAsync(Guid userId, TodoTimelineDoneRequest request,
        CancellationToken ct = default);

    /// <summary>
    /// Baskasina verilen gorevler; istege bagli olarak kapananlar da dahil edilir.
    /// </summary>
    Task<TodoDelegatedBoardDto> GetDelegatedAsync(Guid userId, Guid? contractId,
        bool includeClosed, CancellationToken ct = default);
}
