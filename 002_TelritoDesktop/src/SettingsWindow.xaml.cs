/*
 * A modal settings dialog over the shared SessionStore. Checkbox changes are saved at once and
 * applied to autostart and to the main window's hotkey. The server address is normalized and saved
 * on demand. The update section shows what UpdateState holds and can start a manual check through
 * App's UpdateService.
 */
using System.Reflection;
using System.Windows;
using Telrito.Desktop.Api;

namespace Telrito.Desktop;

public partial class SettingsWindow : Window
{
    private readonly SessionStore _store;
    private readonly MainWindow _main;
    /// <summary>
    /// Setting IsChecked in the constructor can raise the events wired to Setting_Changed. This
    /// flag keeps those events from saving values that are only half loaded.
    /// </summary>
    private bool _loading = true;

    public SettingsWindow(SessionStore store, MainWindow main)
    {
        _store = store;
        _main = main;
        InitializeComponent();
        AutostartBox.IsChecked = store.Settings.AutoStart;
        HotkeyBox.IsChecked = store.Settings.HotkeyEnabled;
        ServerBox.Text = store.Settings.ServerUrl;
        // ToString(3) gives major.minor.build, and "?" stands in when the assembly has no version.
        var version = Assembly.GetExecutingAssembly().GetName().Version?.ToString(3) ?? "?";
        VersionText.Text = $"Asystent Kontraktu, wersja {version}";
        RefreshUpdateState();
        _loading = false;
    }

    private void RefreshUpdateState()
    {
        // The stored check time is UTC and is shown in local time. When no check has been recorded
        // yet, only the daily-check note appears.
        LastCheckText.Text = _store.Settings.LastUpdateCheckUtc is { } t
            ? $"Ostatnie sprawdzenie aktualizacji: {t.ToLocalTime():dd.MM.yyyy HH:mm}. Sprawdzanie raz na dobę."
            : "Aktualizacje sprawdzane raz na dobę.";
        if (UpdateState.IsNewerAvailable)
        {
            UpdateText.Text = "Dostępna nowa wersja: " + UpdateState.LatestVersion + ".";
            UpdateText.Visibility = Visibility.Visible;
            // The download button shows only when the server supplied a URL.
            DownloadButton.Visibility = UpdateState.DownloadUrl != null ? Visibility.Visible : Visibility.Collapsed;
        }
        else
        {
            UpdateText.Visibility = Visibility.Collapsed;
            DownloadButton.Visibility = Visibility.Collapsed;
        }
    }

    private void Setting_Changed(object sender, RoutedEventArgs e)
    {
        if (_loading) return;
        // Both settings are written on every change, whichever box was clicked. A null IsChecked
        // counts as off.
        _store.Settings.AutoStart = AutostartBox.IsChecked == true;
        _store.Settings.HotkeyEnabled = HotkeyBox.IsChecked == true;
        _store.SaveSettings();
        AutostartService.Apply(_store.Settings.AutoStart);
        _main.ApplyHotkey(_store.Settings.HotkeyEnabled);
    }

    private async void Check_Click(object sender, RoutedEventArgs e)
    {
        // Does nothing unless the running application is App with Updates already created. The
        // finally block re-enables the button even if the check throws.
        if (System.Windows.Application.Current is not App { Updates: { } updates }) return;
        CheckButton.IsEnabled = false;
        try
        {
            await updates.CheckAsync(true, this);
            RefreshUpdateState();
        }
        finally
        {
            CheckButton.IsEnabled = true;
        }
    }

    private void Download_Click(object sender, RoutedEventArgs e)
    {
        if (UpdateState.DownloadUrl != null)
        {
            // UseShellExecute hands the URL to the shell, which opens it in the default handler.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(UpdateState.DownloadUrl) { UseShellExecute = true });
        }
    }

    private void SaveServer_Click(object sender, RoutedEventArgs e)
    {
        // An empty result from NormalizeServerUrl means the input was rejected, and nothing is
        // saved.
        var normalized = SessionStore.NormalizeServerUrl(ServerBox.Text);
        if (normalized.Length == 0)
        {
            ServerHint.Text = "Podaj adres serwera, np. https://panel.example";
            return;
        }
        // Token jest związany z serwerem, który go wydał - na nowym znaczy "nie zalogowany".
        var changed = !string.Equals(normalized, _store.Settings.ServerUrl, System.StringComparison.OrdinalIgnoreCase);
        _store.Settings.ServerUrl = normalized;
        _store.SaveSettings();
        ServerBox.Text = normalized;
        ServerHint.Text = changed
            ? "Zapisano. Wyloguj się i zaloguj ponownie, żeby rozmowa poszła na nowy serwer."
            : "Zapisano.";
    }

    private void Close_Click(object sender, RoutedEventArgs e) => Close();
}
