using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Mektup eklerinin cevirisi.</summary>
public interface ITranslationService
{
    /// <summary>Bir ek icin ceviriyi baslatir.
    /// </summary>
    Task<OpResult> TranslateAttachmentAsync(Guid userId, Guid cardId, Guid attachmentId,
        CancellationToken ct = default);
}
