/*
 * Declares the contract-amendment operations. Each one takes a user id and the owning contract id,
 * plus the amendment id once the amendment exists, and most changes report through OpResult. The
 * declared steps run from a draft, created blank or from a file, through new versions added by
 * upload, saved text or plan-based generation, to review, proposals, findings, status, signing,
 * version diffing, export and deletion. UpdatePlanAsync edits the plan that GenerateAsync builds
 * from, so a manual plan change comes before generating. Chat, diff and export return their own
 * result types.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Suplementy (aneksy): dokument zmiany zawartości umowy.</summary>
public interface IAmendmentService
{
    /// <summary>
    /// Returns lightweight list items for every amendment of one contract, while GetAsync returns
    /// the full DTO of a single amendment addressed by both contract and amendment id.
    /// </summary>
    Task<List<AmendmentListItemDto>> ListAsync(Guid userId, Guid contractId, CancellationToken ct = default);
    Task<AmendmentDto> GetAsync(Guid userId, Guid contractId, Guid amendmentId, CancellationToken ct = default);

    /// <summary>Nowy szkic suplementu.</summary>
    Task<OpResult> CreateDraftAsync(Guid userId, Guid contractId, CreateAmendmentRequest request, CancellationToken ct = default);

    /// <summary>Szkic z wgranego pliku.</summary>
    Task<OpResult> CreateFromFileAsync(Guid userId, Guid contractId, AmendmentFromFileRequest request, CancellationToken ct = default);

    /// <summary>Nowa wersja treści.</summary>
    Task<OpResult> UploadVersionAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentVersionRequest request, CancellationToken ct = default);

    /// <summary>'Zapisz bez generowania' — zapis tekstu jako nowa wersja.</summary>
    Task<OpResult> SetTextAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentTextRequest request, CancellationToken ct = default);

    /// <summary>Rozmowa z asystentem suplementu.</summary>
    Task<AmendmentChatResponse> ChatAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentChatRequest request, CancellationToken ct = default);

    /// <summary>Ręczne uzupełnienie planu.</summary>
    Task<OpResult> UpdatePlanAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentPlanDto plan, CancellationToken ct = default);

    /// <summary>'Generuj suplement': nowa wersja na podstawie planu.</summary>
    Task<OpResult> GenerateAsync(Guid userId, Guid contractId, Guid amendmentId, CancellationToken ct = default);

    /// <summary>'Złóż do akceptacji'.</summary>
    Task<OpResult> RequestReviewAsync(Guid userId, Guid contractId, Guid amendmentId, CancellationToken ct = default);

    /// <summary>
    /// Proposals are applied and rejected through the same AmendmentProposalRequest type, and
    /// findings and confirmations each carry their own request DTO, all reporting success or
    /// failure through OpResult.
    /// </summary>
    Task<OpResult> ApplyProposalAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentProposalRequest request, CancellationToken ct = default);
    Task<OpResult> RejectProposalAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentProposalRequest request, CancellationToken ct = default);
    Task<OpResult> SetFindingStatusAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentFindingRequest request, CancellationToken ct = default);
    Task<OpResult> ConfirmOperationAsync(Guid userId, Guid contractId, Guid amendmentId, ConfirmOperationRequest request, CancellationToken ct = default);
    /// <summary>
    /// The remark being edited is addressed by its own id, passed next to the amendment id rather
    /// than inside the request.
    /// </summary>
    Task<OpResult> UpdateRemarkAsync(Guid userId, Guid contractId, Guid amendmentId, Guid remarkId, AmendmentRemarkRequest request, CancellationToken ct = default);
    Task<OpResult> SetStatusAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentStatusRequest request, CancellationToken ct = default);
    Task<OpResult> SignAsync(Guid userId, Guid contractId, Guid amendmentId, AmendmentSignRequest request, CancellationToken ct = default);
    /// <summary>
    /// The two versions are picked by version number, fromNo and toNo, not by id.
    /// </summary>
    Task<AmendmentDiffDto> DiffAsync(Guid userId, Guid contractId, Guid amendmentId, int fromNo, int toNo, CancellationToken ct = default);

    /// <summary>Eksport wersji w podanym formacie.</summary>
    Task<FileDownload> ExportAsync(Guid userId, Guid contractId, Guid amendmentId, string format, int? baseVersionNo, CancellationToken ct = default);

    /// <summary>
    /// Takes only the user, contract and amendment ids and reports the outcome through OpResult.
    /// </summary>
    Task<OpResult> DeleteAsync(Guid userId, Guid contractId, Guid amendmentId, CancellationToken ct = default);
}
