using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Every operation takes userId and contractId first, so access is checked per call against the
/// contract. Mutations return OpResult, and reads return DTOs.
/// </summary>
public interface IScheduleService
{
    /// <summary>
    /// The optional includeArchived parameter comes after the CancellationToken, so callers must
    /// name it explicitly or pass ct positionally to reach it.
    /// </summary>
    Task<ScheduleListDto> ListAsync(Guid userId, Guid contractId, CancellationToken ct = default, bool includeArchived = false);
    /// <summary>
    /// The new schedule's identity is not returned directly; the outcome is carried in OpResult.
    /// </summary>
    Task<OpResult> CreateAsync(Guid userId, Guid contractId, ScheduleCreateRequest request, CancellationToken ct = default);
    /// <summary>
    /// Reads a single schedule, addressed by its contract and schedule ids.
    /// </summary>
    Task<ScheduleDto> GetAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);
    /// <summary>
    /// Changes schedule settings only. Task data is changed through the task operations below.
    /// </summary>
    Task<OpResult> UpdateSettingsAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleSettingsRequest request, CancellationToken ct = default);
    /// <summary>
    /// A single method handles both directions: archive=false restores an archived schedule.
    /// </summary>
    Task<OpResult> ArchiveAsync(Guid userId, Guid contractId, Guid scheduleId, bool archive, CancellationToken ct = default);

    /// <summary>Usunięcie harmonogramu z zamrożoną kotwicą „nie używaj" —
    /// z powodem, z rejestrem zdarzeń i powodem (kasowanie łańcuchem).</summary>
    Task<OpResult> DeleteAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleDeleteRequest request, CancellationToken ct = default);

    // ----- zadania ---------------------------------------------------------

    /// <summary>Szczegół zadania do karty: wielość wykonawców + ślad
    /// z samego rejestru (RowUpdatedAt na zadaniu, ostatnia rewizja streszczenia
    /// z sygnałem cichej zmiany rozumowania LLM).</summary>
    Task<ScheduleTaskDetailDto> GetTaskAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, CancellationToken ct = default);

    /// <summary>Pozycja ręczna w pasku podsumowującym — wymaga trybu 4D=false
    /// (w trybie 4D zadania są pochodnymi rozliczeń).</summary>
    Task<OpResult> CreateTaskAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleTaskRequest request, CancellationToken ct = default);

    /// <summary>
    /// Uses the same ScheduleTaskRequest shape as CreateTaskAsync, so the create and edit forms
    /// share one contract.
    /// </summary>
    Task<OpResult> UpdateTaskAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleTaskRequest request, CancellationToken ct = default);

    /// <summary>Archiwizacja (Anulowany + MoveOut) albo twarde usunięcie
    /// (z zależnościami do usunięcia naraz, gdy uhonorowano ostrzeżenie).</summary>
    Task<OpResult> DeleteTaskAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, bool hard, string? reasonKind = null, string? reason = null, CancellationToken ct = default);

    /// <summary>
    /// Switches the schedule mode. CreateTaskAsync above depends on this mode, since manual items
    /// require 4D to be off.
    /// </summary>
    Task<OpResult> SetModeAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleModeRequest request, CancellationToken ct = default);

    /// <summary>Ostatni widok pionu i drzewa (HarmonogramUmowy.StateJson).</summary>
    Task<OpResult> SaveViewAsync(Guid userId, Guid contractId, Guid scheduleId, string stateJson, CancellationToken ct = default);

    /// <summary>Przesunięcie daty w pionie Gantta (zamiennik DragRzucSzary):
    /// tylko nadpisanie terminu z powodem — wartości wyliczonej navem data zostaje.</summary>
    Task<OpResult> MoveTaskAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleMoveRequest request, CancellationToken ct = default);

    /// <summary>
    /// Sets progress on a single task. Completion, start, reopening and cancellation each have
    /// their own method below rather than being set through progress.
    /// </summary>
    Task<OpResult> SetProgressAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleProgressRequest request, CancellationToken ct = default);
    /// <summary>
    /// Marks the task done using the details in ScheduleDoneRequest.
    /// </summary>
    Task<OpResult> CompleteAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleDoneRequest request, CancellationToken ct = default);
    /// <summary>
    /// actualStart is optional, and when null the start date is left to the service. updatedAt is
    /// passed separately from the request, so the caller supplies the row version it last saw.
    /// </summary>
    Task<OpResult> StartAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, DateOnly? actualStart, DateTime? updatedAt, CancellationToken ct = default);
    /// <summary>
    /// Reopening requires a ScheduleReasonRequest, so a reason accompanies the reversal of a
    /// completion.
    /// </summary>
    Task<OpResult> ReopenAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleReasonRequest request, CancellationToken ct = default);
    /// <summary>
    /// Cancellation takes the same reason request as ReopenAsync.
    /// </summary>
    Task<OpResult> CancelAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleReasonRequest request, CancellationToken ct = default);
    /// <summary>
    /// Carries no request body: confirmation is a bare acknowledgement by the user.
    /// </summary>
    Task<OpResult> ConfirmAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, CancellationToken ct = default);
    /// <summary>
    /// The delay details are carried in ScheduleDelayRequest.
    /// </summary>
    Task<OpResult> DelayAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleDelayRequest request, CancellationToken ct = default);

    /// <summary>Zastąpienie wykonawców zadania (≥1, bez duplikatów; kolejność = numer).</summary>
    Task<OpResult> SetAssigneesAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleAssigneesRequest request, CancellationToken ct = default);

    /// <summary>Podwykonawca zadania (komu gdzie widoczny) —
    /// null odpina; pierwsze przypięcie dla osoby bez aktywnego wiersza zakłada
    /// Podwykonawca przez AccessGrantDay.EnsureAsync.</summary>
    Task<OpResult> SetSubcontractorAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleSubcontractorRequest request, CancellationToken ct = default);

    /// <summary>
    /// Adds a note to the task. The subcontractor-facing variant is SubcontractorMessageAsync
    /// below.
    /// </summary>
    Task<OpResult> AddNoteAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleNoteRequest request, CancellationToken ct = default);

    /// <summary>Notatka „Wykonawca" z pulpitu podwykonawcy — wymaga przypięcia do
    /// zadania (PermissionDenied inaczej).</summary>
    Task<OpResult> SubcontractorMessageAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleNoteRequest request, CancellationToken ct = default);
    /// <summary>
    /// Links are attached per task. The link id used later for removal is not returned here.
    /// </summary>
    Task<OpResult> AddLinkAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, ScheduleLinkRequest request, CancellationToken ct = default);
    /// <summary>
    /// Removes a link by its own id, still scoped by contract, schedule and task.
    /// </summary>
    Task<OpResult> RemoveLinkAsync(Guid userId, Guid contractId, Guid scheduleId, Guid taskId, Guid linkId, CancellationToken ct = default);

    // ----- zależności ------------------------------------------------------

    Task<OpResult> AddDependencyAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleDependencyRequest request, CancellationToken ct = default);
    /// <summary>
    /// Dependencies are addressed by their own id. The schedule id is still passed, so a dependency
    /// is edited only within its schedule.
    /// </summary>
    Task<OpResult> UpdateDependencyAsync(Guid userId, Guid contractId, Guid scheduleId, Guid dependencyId, ScheduleDependencyUpdateRequest request, CancellationToken ct = default);
    /// <summary>
    /// Removes a single dependency by its id within the schedule.
    /// </summary>
    Task<OpResult> RemoveDependencyAsync(Guid userId, Guid contractId, Guid scheduleId, Guid dependencyId, CancellationToken ct = default);

    // ----- wersje ----------------------------------------------------------

    Task<List<ScheduleVersionDto>> GetVersionsAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);
    /// <summary>
    /// Creates a version of the schedule; DiffAsync and SetBaselineAsync refer to versions by their
    /// id.
    /// </summary>
    Task<OpResult> CreateVersionAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleVersionRequest request, CancellationToken ct = default);
    /// <summary>
    /// The note is optional and may be null.
    /// </summary>
    Task<OpResult> SetBaselineAsync(Guid userId, Guid contractId, Guid scheduleId, Guid versionId, string? note, CancellationToken ct = default);
    /// <summary>
    /// Records agreement on a specific version, using the details in ScheduleVersionAgreeRequest.
    /// </summary>
    Task<OpResult> AgreeVersionAsync(Guid userId, Guid contractId, Guid scheduleId, Guid versionId, ScheduleVersionAgreeRequest request, CancellationToken ct = default);

    /// <summary>Diff dwóch wersji; ToVersionId == null ⇒ bieżący stan vs ta wersja.</summary>
    Task<ScheduleDiffDto> DiffAsync(Guid userId, Guid contractId, Guid scheduleId, Guid fromVersionId, Guid? toVersionId, CancellationToken ct = default);

    // ----- historia --------------------------------------------------------

    Task<List<ScheduleChangeDto>> GetChangesAsync(Guid userId, Guid contractId, Guid scheduleId, int take, CancellationToken ct = default);
    /// <summary>
    /// Takes no change id, so it always targets the schedule's latest change. Group rollbacks go
    /// through UndoBatchAsync instead.
    /// </summary>
    Task<OpResult> UndoAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);

    // ----- symulacja i decyzje ---------------------------------------------

    /// <summary>Symulacja hipotetyczna (RO); Apply=true — sześć reguł egzekwowania:
    /// Anulowany/JuzZrobione odrzucane, grupa Ignoruj pozwalana, grupa Kopia
    /// kopiowana.</summary>
    Task<ScheduleImpactDto> SimulateAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleSimulateRequest request, CancellationToken ct = default);

    /// <summary>Otwarte decyzje terminów (lista filtrowana); includeClosed=true
    /// dokłada historię UzgodnijSie/Ignoruj.</summary>
    Task<List<ScheduleImpactDecisionDto>> GetDecisionsAsync(Guid userId, Guid contractId, Guid? scheduleId, bool includeClosed, CancellationToken ct = default);

    /// <summary>Wariant A/B (Duplicate ⇒ koniec bazowy) lub Zapisz u wykonawcy
    /// (hipotetycznie): odpowiada DecyzjeDlaWykonWiersz — Proponowane, bez dotknięcia zadań.</summary>
    Task<ScheduleImpactDto> PreviewDecisionAsync(Guid userId, Guid contractId, Guid decisionId, string option, DateOnly? chosenEnd, CancellationToken ct = default);

    /// <summary>Decyzja: UzgodnijSie (auto-korekta — ScheduleChangeBatch.SourceKind
    /// =Kind.Decision, Reason=PodwykWiersza) / Ignoruj (stała groupId KIGNOROWANA
    /// na zadaniu) / OpoznienieZaakceptowane z KindOverride.</summary>
    Task<OpResult> DecideImpactAsync(Guid userId, Guid contractId, Guid decisionId, ScheduleImpactDecideRequest request, CancellationToken ct = default);

    /// <summary>Zbiorcze cofnięcie grupy zmian — tylko gdy ostatnia grupa harmonogramu.</summary>
    Task<OpResult> UndoBatchAsync(Guid userId, Guid contractId, Guid batchId, CancellationToken ct = default);

    // ----- import ----------------------------------------------------------

    Task<ScheduleImportPreviewDto> PreviewImportAsync(Guid userId, Guid contractId,
        Guid? scheduleId, Stream file, string fileName, string? sheet, int? headerRow,
        ScheduleImportMappingDto? mapping, CancellationToken ct = default);
    /// <summary>
    /// Commits a preview made by PreviewImportAsync. The target schedule is carried inside the
    /// request rather than passed as a parameter.
    /// </summary>
    Task<OpResult> CommitImportAsync(Guid userId, Guid contractId, ScheduleImportCommitRequest request, CancellationToken ct = default);

    // ----- eksport ---------------------------------------------------------

    Task<(byte[] File, string FileName)?> ExportAsync(Guid userId, Guid contractId, Guid scheduleId, string format = "xlsx", CancellationToken ct = default);
}
