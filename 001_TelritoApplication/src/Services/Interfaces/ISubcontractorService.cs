using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Słownik podwykonawców (NIP jako klucz upsert), sprzężenie
/// z Firmami i LikwidujSprzeczneFirmy, przypięcie do umowy, folder SP,
/// 5 operacji Flow-down i rejestracja podpisanych dokumentów.
/// </summary>
public interface ISubcontractorService
{
    // ----- słownik (bez NKB i bez usuwania — tylko redakcja) -------

    Task<List<SubcontractorDto>> ListCompanyAsync(Guid userId, CancellationToken ct = default);
    /// <summary>
    /// Reads one subcontractor from the company dictionary. It is not scoped to a contract.
    /// </summary>
    Task<SubcontractorDto> GetAsync(Guid userId, Guid subcontractorId, CancellationToken ct = default);
    /// <summary>
    /// A null subcontractorId means create. Per the summary, the NIP acts as the upsert key.
    /// </summary>
    Task<OpResult> SaveAsync(Guid userId, Guid? subcontractorId, SaveSubcontractorRequest request, CancellationToken ct = default);
    /// <summary>
    /// Returns a pre-filled SaveSubcontractorRequest built from the NIP without saving it. The
    /// caller then passes it to SaveAsync.
    /// </summary>
    Task<SaveSubcontractorRequest> LookupAsync(Guid userId, string nip, CancellationToken ct = default);

    // ----- przypięcie do umowy -------------------------------------

    Task<List<ContractSubcontractorDto>> ListForContractAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    /// <summary>
    /// Reads the contract-level link for one subcontractor, not the dictionary entry.
    /// </summary>
    Task<ContractSubcontractorDto> GetForContractAsync(Guid userId, Guid contractId, Guid subcontractorId, CancellationToken ct = default);

    /// <summary>
    /// Attaches a subcontractor to the contract. The subcontractor identity is carried inside the
    /// request.
    /// </summary>
    Task<OpResult> AttachAsync(Guid userId, Guid contractId, AttachSubcontractorRequest request, CancellationToken ct = default);
    /// <summary>
    /// Reuses the AttachSubcontractorRequest shape, with the subcontractor given by the separate
    /// subcontractorId parameter.
    /// </summary>
    Task<OpResult> UpdateLinkAsync(Guid userId, Guid contractId, Guid subcontractorId, AttachSubcontractorRequest request, CancellationToken ct = default);

    /// <summary>
    /// The name says "ensure", so calling it for a subcontractor whose folder already exists is
    /// expected to succeed.
    /// </summary>
    Task<OpResult> EnsureFolderAsync(Guid userId, Guid contractId, Guid subcontractorId, CancellationToken ct = default);

    // ----- tablica terminów / Flow-down ----------------------------

    Task<List<FlowDownItemDto>> FlowDownAsync(Guid userId, Guid contractId, CancellationToken ct = default);

    // ----- subkontrakty / dokumenty umowy --------------------------

    Task<OpResult> CreateSubcontractAsync(Guid userId, Guid contractId, CreateSubcontractRequest request, CancellationToken ct = default);
    /// <summary>
    /// Registers a signed subcontract document, using the details in
    /// RegisterSignedSubcontractRequest.
    /// </summary>
    Task<OpResult> RegisterSignedAsync(Guid userId, Guid contractId, RegisterSignedSubcontractRequest request, CancellationToken ct = default);

    // ----- plan subkontraktu ---------------------------------------

    /// <summary>Plan dokumentu — PUSTY jako WĘZEŁ tylko przy pierwszej
    /// wizycie (bez zapisu; Wstępny = dokument bez planu); POWIĄZANY
    /// (rozliczeniaRef) odczyt z bazy (tier R4).
    /// </summary>
    Task<SubcontractPlanDto> GetPlanAsync(Guid userId, Guid contractId, Guid documentId, CancellationToken ct = default);

    /// <summary>NAJPIERW trzy komunikaty sterujące, POTEM normalizacja
    /// (odwrotnie zabije dane); nic nie pójdzie do redakcji.
    /// </summary>
    Task<OpResult> UpdatePlanAsync(Guid userId, Guid contractId, Guid documentId, SubcontractPlanDto plan, CancellationToken ct = default);
}
