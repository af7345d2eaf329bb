/*
 * Handles project forms within one contract: a form is created from an attachment, forms are
 * listed or fetched one by one, and a form's fields or an entry are saved.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IProjectFormService
{
    Task<OpResult> CreateFromAttachmentAsync(
        Guid userId,
        Guid contractId,
        Guid attachmentId,
        CancellationToken ct = default);

    Task<List<ProjectFormDto>> ListAsync(
        Guid userId,
        Guid contractId,
        CancellationToken ct = default);

    /// <summary>
    /// Returns a nullable DTO, so callers must handle a form that is not found.
    /// </summary>
    Task<ProjectFormDto?> GetAsync(
        Guid userId,
        Guid contractId,
        Guid formId,
        CancellationToken ct = default);

    Task<OpResult> UpdateFieldsAsync(
        Guid userId,
        Guid contractId,
        Guid formId,
        ProjectFormUpdateRequest request,
        CancellationToken ct = default);

    Task<OpResult> SaveEntryAsync(
        Guid userId,
        Guid contractId,
        Guid formId,
        ProjectFormEntryRequest request,
        CancellationToken ct = default);
}
