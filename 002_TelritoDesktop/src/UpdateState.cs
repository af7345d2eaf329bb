/*
 * Keeps the result of the latest update check in static properties for the life of the process,
 * judged against the running assembly's version.
 */
using System.Reflection;
using Telrito.Desktop.Api;

namespace Telrito.Desktop;

/// Stan ostatniego sprawdzenia aktualizacji - ustawienia odczytują go przy każdym otwarciu.
public static class UpdateState
{
    public static string? LatestVersion { get; private set; }
    public static string? DownloadUrl { get; private set; }
    public static bool IsNewerAvailable { get; private set; }

    public static void Record(DesktopVersionInfo info)
    {
        LatestVersion = info.Version;
        DownloadUrl = info.DownloadUrl;
        var current = Assembly.GetExecutingAssembly().GetName().Version;
        IsNewerAvailable = current != null
            && System.Version.TryParse(info.Version, out var latest)
            && latest > current;
    }
}
