using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Sesli iletisim: ses tanima, metin okuma ve sesli soru turlari.
/// </summary>
public interface IVoiceService
{
    /// <summary>
    /// Ses -> metin.
    /// </summary>
    Task<VoiceTranscriptResponse> TranscribeAsync(Stream audio, string fileName,
        string contentType, CancellationToken ct = default);

    /// <summary>Soru akisi — olaylar emit ile iletilir.</summary>
    Task StreamAsync(Guid userId, Guid contractId, string text,
        List<AskTurnDto> history, Func<VoiceStreamEvent, Task> emit,
        CancellationToken ct = default);

    /// <summary>Yalniz metin -> ses.</summary>
    Task<VoiceTurnResponse> SayAsync(string text, CancellationToken ct = default);

    /// <summary>Tam tur: ses -> metin -> yanit -> ses.</summary>
    Task<VoiceTurnResponse> TurnAsync(Guid userId, Guid contractId, Stream audio,
        string fileName, string contentType, List<AskTurnDto> history,
        CancellationToken ct = default);

    /// <summary>Yazili tek tur: ses tanima atlanir, gerisi ayni.</summary>
    Task<VoiceTurnResponse> TurnFromTextAsync(Guid userId, Guid contractId, string text,
        List<AskTurnDto> history, CancellationToken ct = default);
}
