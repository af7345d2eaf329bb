/*
 * A dialog offering an available update, with Decision telling the caller whether the user chose
 * install, later or skip. Install downloads the installer through UpdateService with visible
 * progress, launches it and closes. Download failures show a message and allow a retry. Later
 * cancels a running download through the shared token source.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Windows;
using Telrito.Desktop.Api;

namespace Telrito.Desktop;

public partial class UpdateWindow : Window
{
    private readonly DesktopVersionInfo _info;
    private readonly UpdateService _updates;
    private readonly CancellationTokenSource _cts = new();

    public UpdateDecision Decision { get; private set; }

    public UpdateWindow(DesktopVersionInfo info, UpdateService updates)
    {
        _info = info;
        _updates = updates;
        InitializeComponent();
        TitleText.Text = "Dostępna wersja " + info.Version;
        // Prefixes the current version to the body text from XAML. With no download URL the text
        // is replaced entirely and installing is disabled.
        BodyText.Text = $"Masz wersję {UpdateService.Current.ToString(3)}. {BodyText.Text}";
        if (string.IsNullOrWhiteSpace(info.DownloadUrl))
        {
            BodyText.Text = $"Masz wersję {UpdateService.Current.ToString(3)}, dostępna jest {info.Version}. "
                + "Serwer nie podał adresu instalatora - poproś administratora o paczkę.";
            InstallButton.IsEnabled = false;
        }
    }

    private async void Install_Click(object sender, RoutedEventArgs e)
    {
        if (_info.DownloadUrl is not { Length: > 0 } url) return;
        // Decision becomes Install before the download starts and goes back to Later if a handled
        // failure occurs.
        Decision = UpdateDecision.Install;
        InstallButton.IsEnabled = false;
        SkipButton.IsEnabled = false;
        ProgressPanel.Visibility = Visibility.Visible;
        ErrorText.Visibility = Visibility.Collapsed;

        try
        {
            // Progress<double> created on the UI thread posts its callbacks back to that thread,
            // so controls are updated directly. P0 shows 0.42 as 42 percent.
            var path = await _updates.DownloadAsync(url,
                new Progress<double>(p =>
                {
                    Progress.Value = p;
                    ProgressText.Text = $"Pobieram instalator… {p:P0}";
                }),
                _cts.Token);
            ProgressText.Text = "Uruchamiam instalator…";
            UpdateService.Install(path);
            Close();
        }
        catch (OperationCanceledException) { /* zamknięto okno, nie ma o co się wywalać */ }
        catch (Exception ex) when (ex is ApiException or IOException or HttpRequestException)
        {
            ErrorText.Text = ex.Message + " Możesz też pobrać instalator ręcznie z panelu.";
            ErrorText.Visibility = Visibility.Visible;
            InstallButton.IsEnabled = true;
            SkipButton.IsEnabled = true;
            ProgressPanel.Visibility = Visibility.Collapsed;
            Decision = UpdateDecision.Later;
        }
    }

    private void Later_Click(object sender, RoutedEventArgs e)
    {
        Decision = UpdateDecision.Later;
        _cts.Cancel();
        Close();
    }

    private void Skip_Click(object sender, RoutedEventArgs e)
    {
        // Unlike Later, Skip does not cancel the token.
        Decision = UpdateDecision.Skip;
        Close();
    }
}
