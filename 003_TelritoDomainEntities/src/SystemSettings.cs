/*
 * Holds the stored configuration for AI model access and outgoing mail, plus the allowed string
 * values for AI settings. AiSettings and SmtpSettings each use a fixed SingletonId as the default
 * Id, so each is kept as one row. AiSettings keeps separate URLs and model names per provider, and
 * its Effective properties pick the pair that matches Provider.
 */
namespace Telrito.Domain.Entities;

/// <summary>Dozwolone wartości Provider.</summary>
public static class AiProviders
{
    public const string Ollama = "Ollama";
    public const string Vllm = "Vllm";
    public const string OpenRouter = "OpenRouter";

    /// <summary>
    /// Checks are exact and case-sensitive; "ollama" is rejected.
    /// </summary>
    public static bool IsValid(string value) =>
        value is Ollama or Vllm or OpenRouter;

    /// <summary>
    /// Vllm and OpenRouter return true here, while Ollama does not.
    /// </summary>
    public static bool IsOpenAiDialect(string value) =>
        value is Vllm or OpenRouter;
}

/// <summary>Dozwolone wartości reasoning effort.</summary>
public static class AiReasoningEfforts
{
    public const string None = "none";
    public const string Low = "low";
    public const string Medium = "medium";

    public static bool IsValid(string value) =>
        value is None or Low or Medium;
}

/// <summary>Dozwolone API embeddings.</summary>
public static class AiEmbeddingApis
{
    public const string Ollama = "Ollama";
    public const string OpenAi = "OpenAI";

    /// <summary>
    /// OpenAi is the string "OpenAI" with capital letters, and only that spelling passes.
    /// </summary>
    public static bool IsValid(string value) =>
        value is Ollama or OpenAi;
}

public class AiSettings
{
    public static readonly Guid SingletonId = Guid.Parse("00000000-0000-0000-0000-0000000000a1");

    /// <summary>Prefiks nazwy modelu kierujący wywołanie do Ollamy.</summary>
    public const string OllamaModelPrefix = "ollama:";

    public Guid Id { get; set; } = SingletonId;
    /// <summary>Ollama | Vllm | OpenRouter.</summary>
    public string Provider { get; set; } = AiProviders.Vllm;
    public string BaseUrl { get; set; } = "http://ollama-host.example:11434";
    public string? ApiKey { get; set; }
    public string? AccessClientId { get; set; }
    public string? AccessClientSecret { get; set; }
    public string VllmBaseUrl { get; set; } = "http://vllm-host.example:8000/v1";
    /// <summary>Domyślny model agenta, gdy provider = Ollama.</summary>
    public string MainModel { get; set; } = "qwen3.6:27b";
    public string VllmMainModel { get; set; } = "ms4";
    public string FastModel { get; set; } = "qwen3.6:27b";
    public string VllmFastModel { get; set; } = "ms4";
    public string OpenRouterMainModel { get; set; } = "qwen/qwen3.8-27b";
    public string OpenRouterFastModel { get; set; } = "qwen/qwen3.8-27b";
    public string? OpenRouterApiKey { get; set; }
    public int NumCtx { get; set; } = 24576;
    public int MaxParallel { get; set; } = 16;
    public bool Enabled { get; set; } = true;
    /// <summary>none | low | medium.</summary>
    public string AgentReasoningEffort { get; set; } = AiReasoningEfforts.Medium;
    public int AgentMaxTokens { get; set; } = 4000;
    /// <summary>Szybki model na Ollamie przy providerze Vllm.</summary>
    public bool FastOnOllama { get; set; }
    public string? EmbeddingApiKey { get; set; }
    public string? StructuringModel { get; set; }
    public string EmbeddingModel { get; set; } = "bge-m3";
    public string EmbeddingBaseUrl { get; set; } = "http://vllm-host.example:8001/v1";
    public string EmbeddingApi { get; set; } = AiEmbeddingApis.OpenAi;
    public bool EmbeddingEnabled { get; set; } = true;
    public int TimeoutSeconds { get; set; } = 1_200;
    public int MeetingNightStartHour { get; set; } = 22;
    public int MeetingNightEndHour { get; set; } = 6;
    public int MeetingLargeChars { get; set; } = 60_000;
    public int MeetingDailyLargeLimit { get; set; } = 1;
    public int MeetingIdleMinutes { get; set; } = 10;
    public int MeetingPartChars { get; set; } = 8_000;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public string? UpdatedBy { get; set; }

    /// <summary>
    /// Only Vllm uses VllmBaseUrl. Ollama and OpenRouter both read BaseUrl, so switching to
    /// OpenRouter reuses whatever BaseUrl holds.
    /// </summary>
    public string EffectiveBaseUrl => Provider == AiProviders.Vllm ? VllmBaseUrl : BaseUrl;

    /// <summary>
    /// Provider values outside the three known ones fall to MainModel, the same as Ollama.
    /// </summary>
    public string EffectiveMainModel => Provider switch
    {
        AiProviders.OpenRouter => OpenRouterMainModel,
        AiProviders.Vllm => VllmMainModel,
        _ => MainModel
    };

    /// <summary>
    /// Under Vllm with FastOnOllama set and FastModel "abc", the result is "ollama:abc". If
    /// FastModel is blank the flag is ignored and VllmFastModel is used.
    /// </summary>
    public string EffectiveFastModel => Provider switch
    {
        AiProviders.OpenRouter => OpenRouterFastModel,
        AiProviders.Vllm => FastOnOllama && !string.IsNullOrWhiteSpace(FastModel)
            ? OllamaModelPrefix + FastModel
            : VllmFastModel,
        _ => FastModel
    };
}

/// <summary>Ustawienia SMTP dla modułu Schedule/Mail (Konfiguracja).</summary>
public class SmtpSettings
{
    /// <summary>
    /// Fixed id so the row can be read and updated by a known key.
    /// </summary>
    public static readonly Guid SingletonId = Guid.Parse("00000000-0000-0000-0000-0000000000b1");

    public Guid Id { get; set; } = SingletonId;
    public string Host { get; set; } = string.Empty;
    public int Port { get; set; } = 587;
    public bool UseSsl { get; set; } = true;
    public string? UserName { get; set; }
    public string? Password { get; set; }
    public string FromEmail { get; set; } = string.Empty;
    public string FromName { get; set; } = "Asystent Kontraktu";
    /// <summary>
    /// Defaults to true, so a new settings row starts in sandbox mode until changed.
    /// </summary>
    public bool SandboxMode { get; set; } = true;
    public string? SandboxEmail { get; set; }
    /// <summary>
    /// Stored as a plain string with no matching constants class or IsValid check here.
    /// </summary>
    public string ScheduleMailMode { get; set; } = "Off";
    public string? ScheduleTestEmail { get; set; }
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}
