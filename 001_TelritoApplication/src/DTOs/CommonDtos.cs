namespace Telrito.Application.DTOs;

/// <summary>
/// Outcome of a service mutation: refusals are reported here instead of being thrown.
/// </summary>
public class OpResult
{
    public bool Success { get; set; }
    public string? Error { get; set; }
}

/// <summary>A file handed out by a download, export or preview.</summary>
public class FileDownload
{
    public string FileName { get; set; } = string.Empty;
    public string ContentType { get; set; } = string.Empty;
    public Stream Content { get; set; } = Stream.Null;
}

/// <summary>A file sent by the client in an upload.</summary>
public class FileUpload
{
    public string FileName { get; set; } = string.Empty;
    public string ContentType { get; set; } = string.Empty;
    public Stream Content { get; set; } = Stream.Null;
}

/// <summary>Receives the partial answer text streamed while the final response is built.</summary>
public interface IAnswerStreamSink
{
}
