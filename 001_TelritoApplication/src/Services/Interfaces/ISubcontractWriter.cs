using Telrito.Application.DTOs;
using Telrito.Domain.Entities;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Redaktor przedmiotowy. Trzy role LLM:
/// wywiad (JSON ⇒ Brief), pisarz W1 (JSON ⇒ DraftV/BriefSnapshotJson →
/// Redakcja, dywizja pełna, okno 30000) — Pedantyczne bez czatu i
/// przyciskiem „W kolejnym modelu” —, recenzent W2 (fakty A1–A13).
/// Brama PreparedWork (do Zawrzyj włącznie); zwroty: natychmiast po
/// opracowaniu LLM pierwszego brakującego pola.
/// </summary>
public interface ISubcontractWriter
{
    /// <summary>Reply + ExtractedJson (zapis kumulat + Stage.Interview) +
    /// CanWrite/missing. Brak schematu dla rodzaju ⇒ BadRequest
    /// „schemat nie jest wdrożony” bez wywołania modelu.</summary>
    Task<AmendmentChatResponse> InterviewAsync(AgreementAmendment document, string message, List<AskTurnDto>? history, CancellationToken ct = default);

    /// <summary>(Ponowne) opracowanie: zatwierdzone pozycje harmonogramu →
    /// zleceniaRef; robót BEZ pozycji ⇒ lista do RobotyBezPozycjiHarmonogramu,
    /// nie model. Zapis Redakcja (Recenzja wyczyszczona), Stage=Written.</summary>
    Task WriteAsync(Guid documentId, CancellationToken ct = default);

    /// <summary>Recenzja W2 (uwagi/werdykt/streszczenie) → Recenzja;
    /// Stage=Reviewed. Planner wyjątku A11 ≥1: B.Planowany URUCHOMI! +
    /// rozliczenia.dodatek.</summary>
    Task ReviewAsync(Guid documentId, CancellationToken ct = default);
}
