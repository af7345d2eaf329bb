using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Dzienna lista postępu harmonogramu — wejście z linku (nie ze stopki
/// strony: „bez loginu” to cały cel funkcji). Każda pozycja ma podgląd i cztery
/// odpowiedzi: akceptacja / korekta / uwaga / eskalacja; po rundzie lista kończy
/// się budową wątku ustaleń i propozycją eskalacji do Przeglądu.
/// </summary>
public interface IScheduleProgressService
{
    /// <summary>Lista dnia na 48 h; po wygaśnięciu lub Zakończeniu — tylko do podglądu.</summary>
    Task<ProgressReviewDto?> GetByTokenAsync(string token, CancellationToken ct = default);

    /// <summary>
    /// Acts on a list identified by the same link token as GetByTokenAsync, so no user id is
    /// passed. The outcome comes back as an OpResult, and a list that is expired or finished is
    /// described above as view-only.
    /// </summary>
    Task<OpResult> ActAsync(string token, ProgressActionRequest request, CancellationToken ct = default);

    /// <summary>Zamyka listę i proponuje Przegląd tygodnia 4D (status Wstrzymany).</summary>
    Task<OpResult> FinishAsync(string token, CancellationToken ct = default);

    /// <summary>Przycisk w aplikacji: najświeższa otwarta lista użytkownika; jeśli nie ma
    /// — tworzy ją teraz. Zwraca wyłącznie token (odpowiedzi wysyła strona).</summary>
    Task<string> OpenForUserAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    /// <summary>Worker (co 15 min): listy niekończone domykane po 48 h — cicho, z wątkiem.</summary>
    Task<int> FinishIdleAsync(DateTime nowUtc, CancellationToken ct = default);

    /// <summary>Drzewo: otwiera Przegląd i tworzy zbiorczą listę. Zwraca (reviewId, token).</summary>
    Task<(Guid ReviewId, string Token)> StartRoundReviewAsync(
        Guid contractId, Guid userId, DateOnly reviewOn, Guid? digestId, CancellationToken ct = default);
}
