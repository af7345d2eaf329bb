using System.Diagnostics;
using System.Net.Http;
using System.Reflection;
using System.Windows;
using Telrito.Desktop.Api;

namespace Telrito.Desktop;

/// <summary>
/// Choice made in <see cref="UpdateWindow"/>. Later comes first, so a window closed without a
/// choice counts as Later.
/// </summary>
public enum UpdateDecision
{
    Later,
    Install,
    Skip,
}

/// <summary>
/// Update check: asks the server for the current desktop version at most once a day (at once
/// when the user asks), and offers a newer one in <see cref="UpdateWindow"/>.
/// </summary>
public sealed class UpdateService(ApiClient api, SessionStore store)
{
    private static readonly TimeSpan CheckInterval = TimeSpan.FromDays(1);
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromMinutes(10) };

    /// <summary>Version of the running program.</summary>
    public static Version Current { get; } = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(0, 0, 0);

    /// <summary>
    /// A skipped version is offered again only by a manual check.
    /// </summary>
    public async Task CheckAsync(bool manual, Window? owner = null)
    {
        var settings = store.Settings;
        // Before the first sign-in there is no server to ask.
        if (api.ServerUrl is not { Length: > 0 }) return;
        if (!manual && settings.LastUpdateCheckUtc is { } last && DateTime.UtcNow - last < CheckInterval) return;

        var info = await api.GetDesktopVersionAsync();
        if (info is null) return;
        UpdateState.Record(info);
        settings.LastUpdateCheckUtc = DateTime.UtcNow;
        store.SaveSettings();

        if (!UpdateState.IsNewerAvailable || (!manual && settings.SkippedVersion == info.Version)) return;
        var window = new UpdateWindow(info, this) { Owner = owner };
        window.ShowDialog();
        if (window.Decision == UpdateDecision.Skip)
        {
            settings.SkippedVersion = info.Version;
            store.SaveSettings();
        }
    }

    /// <summary>Downloads the installer into a temporary file, reporting progress from 0 to 1.</summary>
    public async Task<string> DownloadAsync(string url, IProgress<double> progress, CancellationToken ct)
    {
        using var response = await Http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, ct);
        response.EnsureSuccessStatusCode();
        var total = response.Content.Headers.ContentLength;
        var name = Path.GetFileName(new Uri(url).LocalPath);
        var path = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(name) ? "Telrito.Desktop.Setup.exe" : name);

        await using var source = await response.Content.ReadAsStreamAsync(ct);
        await using var target = File.Create(path);
        var buffer = new byte[81920];
        long done = 0;
        int read;
        while ((read = await source.ReadAsync(buffer, ct)) > 0)
        {
            await target.WriteAsync(buffer.AsMemory(0, read), ct);
            done += read;
            if (total > 0) progress.Report((double)done / total.Value);
        }
        progress.Report(1);
        return path;
    }

    /// <summary>Starts the installer and closes the program, so the installer can replace it.</summary>
    public static void Install(string path)
    {
        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        System.Windows.Application.Current.Shutdown();
    }
}
