/*
 * Records for downloaded file bytes and a version paired with its download URL.
 */
namespace Telrito.Desktop.Api;

public sealed record DownloadedFile(string FileName, byte[] Content);

public sealed record DesktopVersionInfo(string Version, string DownloadUrl);
