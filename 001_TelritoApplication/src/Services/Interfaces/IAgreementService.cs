using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Umowa: aktualizacja z pliku, odczyt rekordu umowy, ponowna analiza ręczna, klauzule, fakty,
/// rozmowa, oś czasu, interfejs i załączniki.
/// </summary>
public interface IAgreementService
{
    /// <summary>
    /// Every read takes the user ID alongside the contract ID, and a null result means nothing was
    /// found for that pair.
    /// </summary>
    Task<AgreementDto?> GetAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>Przypięcie pliku jako aktualnej wersji umowy.</summary>
    Task<OpResult> SetFromFileAsync(Guid userId, Guid contractId, Guid fileId, CancellationToken ct = default);
    Task<OpResult> ReanalyzeAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    Task<List<AgreementClauseDto>> GetClausesAsync(Guid userId, Guid contractId, string? kind, CancellationToken ct = default);
    Task<AgreementClauseDto?> GetClauseAsync(Guid userId, Guid contractId, Guid clauseId, CancellationToken ct = default);
    Task<List<AgreementFactDto>> GetFactsAsync(
        Guid userId, Guid contractId, string? category, string? obligor, CancellationToken ct = default);
    Task<AgreementSearchResponse> SearchAsync(Guid userId, Guid contractId, string query, CancellationToken ct = default);

    /// <summary>
    /// Rozmowa z AI o umowie.
    /// </summary>
    Task<AgreementSearchResponse> ChatAsync(
        Guid userId, Guid contractId, AgreementChatRequest request, CancellationToken ct = default);
    /// <summary>
    /// This overload adds deferFullScan; the other ChatAsync overload omits the flag.
    /// </summary>
    Task<AgreementSearchResponse> ChatAsync(
        Guid userId, Guid contractId, AgreementChatRequest request, bool deferFullScan, CancellationToken ct = default);
    /// <summary>Wykonanie zadania pełnego skanu umowy.</summary>
    Task RunFullScanJobAsync(Guid jobId, CancellationToken ct = default);
    /// <summary>Stan zadania pełnego skanu.</summary>
    Task<DesignChatJobDto?> GetScanJobAsync(Guid userId, Guid contractId, Guid jobId, CancellationToken ct = default);

    Task<AgreementTimelineDto?> GetTimelineAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<AgreementTimelineDto?> RegenerateTimelineAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>
    /// Wybór źródeł osi czasu.
    /// </summary>
    Task<AgreementTimelineDto?> SetTimelineSourcesAsync(
        Guid userId, Guid contractId, List<int> enabled, CancellationToken ct = default);
    /// <summary>Digest na żądanie.</summary>
    Task<OpResult> RequestDigestAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<AgreementInterfaceDto?> GetInterfaceAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<OpResult> RebuildInterfaceAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>
    /// Replaces the trades for a single table, identified by tableId.
    /// </summary>
    Task<OpResult> SetInterfaceTradesAsync(Guid userId, Guid contractId, Guid tableId, List<string> trades, CancellationToken ct = default);
    /// <summary>Odhaczenie/cofnięcie zadania na osi czasu.</summary>
    Task<OpResult> SetTimelineTaskAsync(
        Guid userId, Guid contractId, AgreementTaskRequest request, CancellationToken ct = default);

    /// <summary>Odczyt załączników umowy.</summary>
    Task<List<AgreementAttachmentDto>> GetAttachmentsAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>Przypięcie pliku jako załącznika umowy.</summary>
    Task<OpResult> AttachFileAsync(Guid userId, Guid contractId, AttachFileRequest request, CancellationToken ct = default);
    Task<OpResult> DetachFileAsync(Guid userId, Guid contractId, Guid attachmentId, CancellationToken ct = default);
    /// <summary>Eksport faktów umowy.</summary>
    Task<FileDownload?> ExportFactsAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    // Wyciągi metadanych — odczyt + regeneracja ręczna.
    Task<ContractFillDto?> GetContractFillAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<ContractFillDto?> RefreshContractFillAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
