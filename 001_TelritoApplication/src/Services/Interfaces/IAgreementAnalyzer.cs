namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Analiza umowy AI: kontekst, oś czasu, metadane, załączniki, klauzule, digest i tabele interfejsu.
/// </summary>
public interface IAgreementAnalyzer
{
    /// <summary>
    /// Takes only IDs; the analysis results are persisted, not returned.
    /// </summary>
    Task AnalyzeAsync(Guid agreementId, CancellationToken ct = default);
    Task RegenerateTimelineAsync(Guid agreementId, CancellationToken ct = default);
    /// <summary>
    /// Odczyt i korekta metadanych umowy z jej fragmentów.
    /// </summary>
    Task<List<string>> RefreshMetadataAsync(Guid agreementId, CancellationToken ct = default);
    /// <summary>Analiza załącznika umowy.</summary>
    Task AnalyzeAttachmentAsync(Guid attachmentId, CancellationToken ct = default);
    /// <summary>
    /// Analiza wskazanych klauzul umowy.
    /// </summary>
    Task AnalyzeClausesAsync(Guid agreementId, IReadOnlyList<Guid> clauseIds, CancellationToken ct = default);
    /// <summary>
    /// Budowa digestu umowy.
    /// </summary>
    Task BuildDigestAsync(Guid agreementId, CancellationToken ct = default);

    /// <summary>Przebudowa tabel interfejsu umowy i załączników.</summary>
    Task<int> RebuildInterfaceTablesAsync(Guid agreementId, CancellationToken ct = default);
}
