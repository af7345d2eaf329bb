namespace Telrito.Application.Services.Interfaces;

/// <summary>Odczyt tekstu ze skanów PDF.</summary>
public interface IOcrService
{
    /// <summary>
    /// When false, reason holds the explanation.
    /// </summary>
    bool IsAvailable(out string? reason);

    /// <summary>
    /// Returns null on failure with error set; reads at most maxPages pages, 6 by default.
    /// </summary>
    string? TryExtractText(byte[] pdfBytes, out string? error, int maxPages = 6);
}
