using System.Text.Json.Serialization;

using Telrito.Application.Services.Interfaces;

namespace Telrito.Application.DTOs;

/// <summary>Tryb programu rozmów: <see cref="Fast"/>, <see cref="Deep"/> lub <see cref="Both"/>.</summary>
public static class ChatModes
{
    public const string Fast = "fast";
    public const string Deep = "deep";
    public const string Both = "both";

    /// <summary>Normalizuje wartość trybu z wejścia HTTP (query/body): nieznane → Both, nie wyjątek.</summary>
    public static string Normalize(string? mode) => mode is Fast or Deep ? mode! : Both;
}

public class ProjectChatRequest
{
    /// <remarks>Nie serializowane — odbiornik strumienia odpowiedzi ustawiany w procesie.</remarks>
    [JsonIgnore]
    public IAnswerStreamSink? Sink { get; set; }

    [JsonIgnore]
    public bool StreamAgreement { get; set; }

    public string Text { get; set; } = string.Empty;

    // Tryb programu rozmów; null gdy nie podano.
    public string? Mode { get; set; }

    /// <summary>Previous turns of this conversation, oldest first (excluding the current question) — context for follow‑ups.</summary>
    public List<AskTurnDto> History { get; set; } = new();
}

/// <summary>Reply of the project chat: an open question gets analyzed and answered, explicit writes get executed and confirmed.</summary>
public class ProjectChatResponse
{
    /// <summary>
    /// Defaults to "answer"; for write commands the confirmations go in CommandReplies, and Answer
    /// may be null.
    /// </summary>
    public string Kind { get; set; } = "answer";
    public List<string> CommandReplies { get; set; } = new();
    public ProjectAnswerDto? Answer { get; set; }
    public string? Stage { get; set; }
    public bool More { get; set; }

    public List<AskOptionDto> Options { get; set; } = new();
}
