using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Sprzężony moduł „Pracujemy nad umową" i „Rozliczamy umowę":
/// rozliczenie ↔ rejestr prac umowy ↔ protokoły.
/// Widoczność rozliczeń to widocznosc_rejestr (lustro rozliczenia.ts).
/// </summary>
public interface ISettlementService
{
    // ----- rozliczenia -----------------------------------------------------

    /// <summary>Lista rozliczeń widocznych w kontekście umowy.</summary>
    Task<List<SettlementSummaryDto>> ListAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    /// <summary>Szczegół rozliczenia (lustro rozliczenia_get).</summary>
    Task<SettlementDto> GetAsync(Guid userId, Guid settlementId, CancellationToken ct = default);

    /// <summary>Rozliczenie umowy zaakceptowanej (przez id umowy rejestru prac).</summary>
    Task<SettlementDto> GetByAgreementAsync(Guid userId, Guid contractId, Guid agreementId, CancellationToken ct = default);

    /// <summary>Jawne „Utwórz rozliczenie" → nazwa „Rozliczenie [MS]".</summary>
    Task<OpResult> CreateForAgreementAsync(Guid userId, Guid contractId, Guid agreementId, CancellationToken ct = default);

    /// <summary>Gwarancja trzech rozliczeń przy zakładaniu/odczycie zaakceptowanej
    /// umowy — idempotentnie tworzy brakujące. Inner join: umowa
    /// nie założona tu jest pominięta w odczycie. userId null = prace systemowe.
    /// </summary>
    Task<Guid?> EnsureForAgreementAsync(Guid agreementId, Guid? userId, CancellationToken ct = default);

    /// <summary>Reguły (5-10) z automatycznym Przeliczeniem i dziennikiem.</summary>
    Task<OpResult> UpdateRulesAsync(Guid userId, Guid settlementId, SettlementRulesDto rules, CancellationToken ct = default);

    // ----- pozycje rejestru umowy ------------------------------------------

    Task<OpResult> SaveItemAsync(Guid userId, Guid settlementId, SettlementItemRequest request, CancellationToken ct = default);
    /// <summary>
    /// An item is addressed within its settlement, so the settlement id is required alongside the
    /// item id.
    /// </summary>
    Task<OpResult> DeleteItemAsync(Guid userId, Guid settlementId, Guid itemId, CancellationToken ct = default);

    /// <summary>Utwórz w GW albo Wybierz z rejestru (walidacje C44).</summary>
    Task<OpResult> LinkItemAsync(Guid userId, Guid settlementId, Guid itemId, Guid? gwItemId, CancellationToken ct = default);

    // ----- protokoły -------------------------------------------------------

    Task<OpResult> CreateProtocolAsync(Guid userId, Guid settlementId, CreateProtocolRequest request, CancellationToken ct = default);
    /// <summary>
    /// Addressed by protocol id alone, with no contract or settlement id. Access is therefore
    /// resolved from the protocol.
    /// </summary>
    Task<ProtocolDto> GetProtocolAsync(Guid userId, Guid protocolId, CancellationToken ct = default);

    /// <summary>Ilości zainteresowanej + rabat :2 + Zapis formularza (2-7).</summary>
    Task<OpResult> SaveProtocolAsync(Guid userId, Guid protocolId, ProtocolInputRequest request, CancellationToken ct = default);

    /// <summary>Akcja Rozdziel (2-8): upsert po [MS] ⇒ nowe / zaktualizowane / wycofane.</summary>
    Task<OpResult> DistributeAsync(Guid userId, Guid protocolId, DistributeRequest request, CancellationToken ct = default);

    /// <summary>
    /// The status change and its parameters travel in ProtocolStatusRequest.
    /// </summary>
    Task<OpResult> SetProtocolStatusAsync(Guid userId, Guid protocolId, ProtocolStatusRequest request, CancellationToken ct = default);

    /// <summary>Następca po Zatwierdzonym: bieżące ilości przeniesione 1:1, EO uczestnika.</summary>
    Task<OpResult> CreateCorrectionAsync(Guid userId, Guid protocolId, CancellationToken ct = default);

    /// <summary>Przelicz — ręczny (nadpisuje 2-12; ostrzeżenie VolumeCapExceeded).</summary>
    Task<OpResult> RecalcProtocolAsync(Guid userId, Guid protocolId, CancellationToken ct = default);

    /// <summary>
    /// Deletes by protocol id only, with no settlement context passed.
    /// </summary>
    Task<OpResult> DeleteProtocolAsync(Guid userId, Guid protocolId, CancellationToken ct = default);

    // ----- dokumenty docx --------------------------------------------------

    /// <summary>protokolRoboty / protokolZwiazany (pustek), protokolZestawienieAll
    /// (&lt;id_dz&gt;_Zestawienie_Rozliczenie_&lt;Id_dz&gt;.docx — walidacja katalogu)
    /// lub liveness-pranie-Dz.docx (okno rozdziału · Dzień ZŚ · &lt;Nazwa&gt;).
    /// </summary>
    Task<FileDownload> GenerateDocumentAsync(Guid userId, Guid protocolId, string kind, CancellationToken ct = default);

    // ----- import z Excela protokołu ---------------------------------------

    /// <summary>Mapowanie literowe 3-red (bufor 3-4): arkusz → dopasowanie po [MS]
    /// → wartość Z LITERÓW (rabat :3). Wykonawca >1 ⇒ odmowa (2-17).
    /// </summary>
    Task<ImportPreviewDto> PreviewImportAsync(Guid userId, Guid settlementId, Stream content, string fileName, CancellationToken ct = default);

    /// <summary>Zastąpienie z rezerwowym backupem (3-6); włączenie prac</summary>
    Task<OpResult> ImportAsync(Guid userId, Guid settlementId, ImportRequest request, CancellationToken ct = default);

    /// <summary>Mapowanie drugiej strony 5-3: z Excela lub pustki + literalJson.</summary>
    Task<OpResult> ImportOtherSideAsync(Guid userId, Guid protocolId, Guid fileId, string? sheet, CancellationToken ct = default);

    // ----- faktury i zatrzymania -------------------------------------------

    /// <summary>Jedno miejsce dopisywania faktur (2-2) — stawki z umowy, walidacje
    /// limitów D29 i nadpłaty, generowanie Zatrzymania (id_dz = &lt;id_fv&gt;-1,
    /// tylko wykonawca — D33), tryb edycji faktry (D36).
    /// </summary>
    Task<OpResult> SaveInvoiceAsync(Guid userId, Guid settlementId, SaveInvoiceRequest request, CancellationToken ct = default);
    /// <summary>
    /// The invoice is addressed within its settlement. A retention generated from it has its own
    /// id, which ReleaseRetentionAsync uses.
    /// </summary>
    Task<OpResult> DeleteInvoiceAsync(Guid userId, Guid settlementId, Guid invoiceId, CancellationToken ct = default);

    /// <summary>Oznacz opłaconą z datą i nawrotem (C30 — pierwsze niepuste wygrywa);
    /// zezwolenie Dz.XV.
    /// </summary>
    Task<OpResult> MarkPaidAsync(Guid userId, Guid settlementId, Guid invoiceId, InvoicePaidRequest request, CancellationToken ct = default);

    /// <summary>Dysponuj bez przepisu: faktura = 0, skutek tylko na suma_z;
    /// zezwolenie Dz.XV.
    /// </summary>
    Task<OpResult> ReleaseRetentionAsync(Guid userId, Guid settlementId, Guid retentionId, DateOnly releasedAt, CancellationToken ct = default);

    // ----- zlecenia, EO i aneks --------------------------------------------

    /// <summary>Świadome Podejmij/Nie zwracaj (C61): Podjęte ⇒ DataRozpoczecia
    /// (o ile puste) i Zlecenie id_aw.
    /// </summary>
    Task<OpResult> SetChangeStatusAsync(Guid userId, Guid settlementId, Guid changeId, ChangeStatusRequest request, CancellationToken ct = default);

    /// <summary>Przygotuj aneks (C62): wstępnie przypięta bufrowa RE, wypełnienia,
    /// EO id_aw zatwierdzonego rozliczenia aneksu.
    /// </summary>
    Task<OpResult> PrepareAmendmentAsync(Guid userId, Guid settlementId, Guid changeId, CancellationToken ct = default);

    /// <summary>Zakładka rozliczenia w panelu umowy (R8): kwoty NA PODSTAWIE
    /// protokołów zatwierdzonych, zerowy = null w UI.
    /// </summary>
    Task<ContractSettlementDto> GetContractSummaryAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
