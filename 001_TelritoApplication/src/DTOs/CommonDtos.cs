namespace Telrito.Application.DTOs;

/// <summary>
/// Outcome of a service mutation: refusals are reported here instead of being thrown.
/// </summary>
public class OpResult
{
    public bool Success { get; set; }
    public string? Error { get; set; }
}

/// <summary>Plik wydany przez pobranie, eksport lub podgląd.</summary>
public class FileDownload
{
    public string FileName { get; set; } = string.Empty;
    public string ContentType { get; set; } = string.Empty;
    public Stream Content { get; set; } = Stream.Null;
}

/// <summary>Plik przesłany przez klienta.</summary>
public class FileUpload
{
    public string FileName { get; set; } = string.Empty;
    public string ContentType { get; set; } = string.Empty;
    public Stream Content { get; set; } = Stream.Null;
}
