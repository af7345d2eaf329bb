using Telrito.Domain.Entities;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Stałe kody błędów AI w <see cref="AiResult.ErrorCode"/>, np. ucięta odpowiedź modelu.
/// </summary>
public static class AiErrorCodes
{
    /// <summary>
    /// Compare against this constant rather than a literal, so the check stays in step with the
    /// producer.
    /// </summary>
    public const string Truncated = "truncated";
}
public interface IAiClient
{
    Task<bool> IsAvailableAsync(CancellationToken ct = default);
    Task<string?> UnavailableReasonAsync(CancellationToken ct = default);
    /// <summary>
    /// Options are optional; null means the client's defaults.
    /// </summary>
    Task<AiResult> GenerateAsync(string prompt, AiCallOptions? options = null, CancellationToken ct = default);
    /// <summary>
    /// Generowanie odpowiedzi w formacie JSON.
    /// </summary>
    Task<AiResult> GenerateJsonAsync(string prompt, AiCallOptions? options = null, CancellationToken ct = default);
    // Strumień tekstu — chat.
    IAsyncEnumerable<string> GenerateStreamAsync(string prompt, AiCallOptions? options = null, CancellationToken ct = default);
    Task<(bool ok, string message, List<string> models)> TestConnectionAsync(CancellationToken ct = default);
    /// <summary>
    /// Gotowość modelu do generowania.
    /// </summary>
    Task<(bool ok, string message)> CheckReadyAsync(CancellationToken ct = default);
    /// <summary>
    /// Embedding tekstów. Zwraca wektory w kolejności wejścia.
    /// </summary>
    Task<List<float[]>> EmbedAsync(IReadOnlyList<string> inputs, AiSettings? settings = null, CancellationToken ct = default);
    /// <summary>
    /// Also reports the embedding dimension.
    /// </summary>
    Task<(bool ok, string message, int dim)> TestEmbeddingAsync(CancellationToken ct = default);
}

/// <summary>Wynik wywołania AI; ErrorCode to jeden z AiErrorCodes.</summary>
public class AiResult
{
    public string? ErrorCode { get; set; }
}

/// <summary>Opcje pojedynczego wywołania AI; null oznacza domyślne ustawienia klienta.</summary>
public class AiCallOptions
{
}
