namespace Telrito.Domain.Entities;

/// <summary>Formaty wyjścia paczki dokumentów: Eml = oryginały .eml, Pdf = PDF, Both = oba.</summary>
public static class EvidencePackFormats
{
    public const string Eml = "Eml";
    public const string Pdf = "Pdf";
    public const string Both = "Both";

    /// <summary>
    /// An exact, case-sensitive check. FromWord handles user input.
    /// </summary>
    public static bool IsValid(string value) =>
        value == Eml || value == Pdf || value == Both;

    /// <summary>
    /// Any value other than Eml or Pdf is shown as both formats.
    /// </summary>
    public static string Label(string value) => value switch
    {
        Eml => "oryginały .eml",
        Pdf => "PDF",
        _ => ".eml i PDF",
    };

    /// <summary>Słowo z pytania o format: „eml” / „PDF” / „oba”.</summary>
    public static string? FromWord(string word) => (word ?? string.Empty).Trim().ToLowerInvariant() switch
    {
        "eml" => Eml,
        "pdf" => Pdf,
        "oba" or "both" or "obie" or "wszystko" => Both,
        _ => null,
    };

    /// <summary>
    /// A null format means no choice was made, so both .eml and PDF are included.
    /// </summary>
    public static bool IncludesEml(string? format) => format is null or Eml or Both;
    public static bool IncludesPdf(string? format) => format is null or Pdf or Both;
}
