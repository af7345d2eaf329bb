using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Przegląd tygodnia 4D i kwestie: przeglądarka parametru
/// (propozycja jedyna, propozycja zamienna, decyzja autora), eksport XLSX
/// parametru, eksport kwestii. Przegląd zapisuje WYŁĄCZNIE RecapQuestion —
/// właściwość produktu: obłożony harmonogram nie daje zastosowania.
/// </summary>
public interface IScheduleReviewService
{
    /// <summary>
    /// Opens a weekly review for the contract. Per the interface summary, a review writes only
    /// RecapQuestion data and never changes the schedule itself.
    /// </summary>
    Task<ScheduleReviewDto> StartReviewAsync(Guid userId, Guid contractId, ScheduleReviewStartRequest request, CancellationToken ct = default);
    /// <summary>
    /// Reads a review within the contract. The reviewId is passed alongside contractId, so a review
    /// is addressed only in the context of its contract.
    /// </summary>
    Task<ScheduleReviewDto> GetReviewAsync(Guid userId, Guid contractId, Guid reviewId, CancellationToken ct = default);

    /// <summary>accept / reject z powodem / pick — decyzja autora (jedna per pytanie).</summary>
    Task<OpResult> AnswerReviewAsync(Guid userId, Guid contractId, Guid reviewId, ScheduleReviewAnswerRequest request, CancellationToken ct = default);
    /// <summary>
    /// Closes the review identified by reviewId. The outcome is reported through OpResult rather
    /// than by returning a DTO.
    /// </summary>
    Task<OpResult> FinishReviewAsync(Guid userId, Guid contractId, Guid reviewId, CancellationToken ct = default);

    /// <summary>
    /// A null scheduleId lists obstacles across the whole contract. The openOnly flag narrows the
    /// list to obstacles that are not yet closed.
    /// </summary>
    Task<List<ScheduleObstacleDto>> ListObstaclesAsync(Guid userId, Guid contractId, Guid? scheduleId, bool openOnly, CancellationToken ct = default);
    /// <summary>
    /// The source string is supplied by the caller rather than taken from the request, so each
    /// entry point records where the obstacle came from.
    /// </summary>
    Task<OpResult> CreateObstacleAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleObstacleRequest request, string source, CancellationToken ct = default);
    /// <summary>
    /// Addresses the obstacle by contract and obstacle id, with no scheduleId. An existing obstacle
    /// is therefore located without naming its schedule.
    /// </summary>
    Task<OpResult> UpdateObstacleAsync(Guid userId, Guid contractId, Guid obstacleId, ScheduleObstacleRequest request, CancellationToken ct = default);
    /// <summary>
    /// The verified flag works in both directions, so the same call both sets and clears
    /// verification.
    /// </summary>
    Task<OpResult> VerifyObstacleAsync(Guid userId, Guid contractId, Guid obstacleId, bool verified, CancellationToken ct = default);

    /// <summary>Zamknięcie kwestii — wymaga Trivialis=true; sygnalizuje zgodność z harmonogramem.</summary>
    Task<OpResult> CloseObstacleAsync(Guid userId, Guid contractId, Guid obstacleId, ScheduleObstacleCloseRequest request, CancellationToken ct = default);

    /// <summary>Usunięcie pytania (powód ≥10 znaków); termin bez pytania = BrakKwestii.</summary>
    Task<OpResult> DeleteObstacleAsync(Guid userId, Guid contractId, Guid obstacleId, string reason, CancellationToken ct = default);

    /// <summary>XLSX parametru: wszystkie propozycje jedyne w miesiącu
    /// zmiany + propozycje zamienne od użytkownika.</summary>
    Task<(byte[] File, string FileName)?> ExportChangesAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);

    /// <summary>XLSX kwestii: filtr, 8 kolumn, odznaki, maks. 500 wierszy.</summary>
    Task<(byte[] File, string FileName)?> ExportObstaclesAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
