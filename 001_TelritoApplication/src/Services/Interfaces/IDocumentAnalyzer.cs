using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Analiza załączników karty.
/// </summary>
public interface IDocumentAnalyzer
{
    /// <summary>Analiza załącznika karty w imieniu użytkownika.</summary>
    Task<OpResult> AnalyzeAttachmentAsync(Guid userId, Guid cardId, Guid attachmentId, CancellationToken ct = default);

    /// <summary>Analiza załącznika.</summary>
    Task<OpResult> AnalyzeAsync(Guid attachmentId, CancellationToken ct = default);
}
