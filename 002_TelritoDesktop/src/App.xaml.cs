/*
 * Starts a single-instance tray application. A named mutex turns away a second launch, and one
 * SessionStore is shared by the API client, the shell view model, and the settings and welcome
 * dialogs. The tray icon toggles the main window on left click and switches to the alert icon
 * while the shell reports a positive badge count. Toast activations and shell requests reopen the
 * window. Startup reads the stored settings for the hotkey, autostart and a background update
 * check, and OnExit releases the mutex only when this instance owns it.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using H.NotifyIcon;
using Telrito.Desktop.Api;
using Telrito.Desktop.ViewModels;
using Microsoft.Toolkit.Uwp.Notifications;

namespace Telrito.Desktop;

public partial class App : System.Windows.Application
{
    private Mutex? _mutex;
    private bool _ownsMutex;
    private TaskbarIcon? _tray;
    private MainWindow? _window;
    private ShellViewModel? _shell;
    private SessionStore? _store;
    private BitmapImage? _iconIdle;
    private BitmapImage? _iconAlert;

    protected override void OnStartup(StartupEventArgs e)
    {
        // The name uses the Local namespace, so the single-instance check holds per logon session.
        // A launch that doesn't get ownership shuts down before any window or tray icon exists.
        _mutex = new Mutex(true, @"Local\BiuroKontraktu.Desktop", out _ownsMutex);
        if (!_ownsMutex)
        {
            Shutdown();
            return;
        }
        base.OnStartup(e);

        var store = new SessionStore();
        var api = new ApiClient(store);
        var shell = new ShellViewModel(api, store);
        _shell = shell;
        _window = new MainWindow { DataContext = shell };
        _iconIdle = new BitmapImage(new Uri("pack://application:,,,/Resources/app.ico"));
        _iconAlert = new BitmapImage(new Uri("pack://application:,,,/Resources/app-dot.ico"));
        _tray = new TaskbarIcon
        {
            ToolTipText = "Asystent Kontraktu",
            IconSource = _iconIdle,
            ContextMenu = BuildTrayMenu(),
        };
        _tray.TrayLeftMouseUp += (_, _) => _window?.Toggle();
        _tray.ForceCreate(true);
        shell.TrayBadgeChanged += (count, tooltip) =>
        {
            if (_tray == null) return;
            _tray.IconSource = count > 0 ? _iconAlert : _iconIdle;
            _tray.ToolTipText = tooltip;
        };
        // Toast activations can arrive off the UI thread, hence Dispatcher.Invoke. The "tab"
        // argument chooses the tab to open and falls back to "notifications" when the toast
        // carries none.
        ToastNotificationManagerCompat.OnActivated += e =>
        {
            Dispatcher.Invoke(() =>
            {
                _window?.ShowNearTray();
                var arguments = ToastArguments.Parse(e.Argument);
                _shell?.OpenTab(arguments.TryGetValue("tab", out var t) ? t : "notifications");
            });
        };
        shell.ShowRequested += () => _window?.ShowNearTray();
        _store = store;
        // InitializeAsync is not awaited, so startup continues while the shell initializes.
        shell.InitializeAsync();
        // Autostart uruchamia apkę z --tray, żeby nie wyskakiwało okno przy każdym logowaniu.
        var startedByAutostart = e.Args.Contains("--tray", StringComparer.OrdinalIgnoreCase);
        if (!startedByAutostart) { _window.ShowNearTray(); }
        // EnsureHandle creates the HWND even when --tray keeps the window hidden. That runs
        // OnSourceInitialized and installs the message hook, so the hotkey works without the
        // window ever being shown. Once registration has succeeded, ApplyHotkey skips the second
        // registration.
        _window.SourceInitialized += (_, _) => _window.ApplyHotkey(store.Settings.HotkeyEnabled);
        new WindowInteropHelper(_window).EnsureHandle();
        _window.ApplyHotkey(store.Settings.HotkeyEnabled);

        // The welcome dialog is modal and blocks startup until it closes. It stores AutoStart
        // before the Apply call below reads it, and autostart launches skip it.
        if (!store.Settings.WelcomeShown && !startedByAutostart)
        {
            new WelcomeWindow(store).ShowDialog();
        }
        AutostartService.Apply(store.Settings.AutoStart);

        Updates = new UpdateService(api, store);
        // The check is not awaited. Updates stays exposed so SettingsWindow can run a manual check
        // on the same service.
        _ = Updates.CheckAsync(false);
    }

    public UpdateService? Updates { get; private set; }

    /// <summary>
    /// The menu is built before _store is assigned, so the settings item does nothing until startup
    /// has set both _store and _window.
    /// </summary>
    private ContextMenu BuildTrayMenu()
    {
        var open = new MenuItem { Header = "Otwórz asystenta" };
        open.Click += (_, _) => _window?.ShowNearTray();
        var settings = new MenuItem { Header = "Ustawienia" };
        settings.Click += (_, _) =>
        {
            if (_store == null || _window == null) return;
            new SettingsWindow(_store, _window).ShowDialog();
        };
        var exit = new MenuItem { Header = "Zakończ" };
        exit.Click += (_, _) => Shutdown();
        var menu = new ContextMenu();
        menu.Items.Add(open);
        menu.Items.Add(settings);
        menu.Items.Add(new Separator());
        menu.Items.Add(exit);
        return menu;
    }

    protected override void OnExit(ExitEventArgs e)
    {
        _tray?.Dispose();
        if (_mutex != null)
        {
            if (_ownsMutex)
            {
                // ReleaseMutex throws ApplicationException when the calling thread doesn't own the
                // mutex. It is swallowed so Dispose and base.OnExit still run.
                try { _mutex.ReleaseMutex(); } catch (ApplicationException) { }
            }
            _mutex.Dispose();
        }
        base.OnExit(e);
    }
}
