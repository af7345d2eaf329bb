/*
 * Declares a per-card assistant: history is read and messages are sent by user and card id. The
 * history read is capped by take, which defaults to 60 messages.
 */
namespace Telrito.Application.Services.Interfaces;

public interface IAssistantService
{
    Task<List<AssistantMessageDto>> GetHistoryAsync(Guid userId, Guid cardId, int take = 60, CancellationToken ct = default);

    Task<AssistantReplyDto> SendAsync(Guid userId, Guid cardId, string message, CancellationToken ct = default);
}

/// <summary>Wiadomość z historii asystenta karty.</summary>
public class AssistantMessageDto
{
}

/// <summary>Odpowiedź asystenta na karcie.</summary>
public class AssistantReplyDto
{
}
