using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using Telrito.Desktop.Api;

namespace Telrito.Desktop.ViewModels;

/// <summary>Root: when not authenticated the view is Login, afterwards Home.</summary>
public partial class ShellViewModel : ObservableObject
{
    private readonly ApiClient _api;
    private readonly SessionStore _store;

    [ObservableProperty] private object? currentView;

    /// <summary>Licznik powiadomień i tooltip tray'a dla głównego okna.</summary>
    public event Action<int, string>? TrayBadgeChanged;

    public event Action? ShowRequested;

    public ShellViewModel(ApiClient api, SessionStore store)
    {
        _api = api;
        _store = store;
        // Wygaśnięcie sesji w połowie pracy → powrót do logowania z komunikatem,
        // chyba że ekran logowania już jest pokazany.
        _api.SessionExpired += () => OnUi(() =>
        {
            // Skipped when login is already shown, so an expiry during session restore or sign-in
            // does not replace the login view or its status text.
            if (CurrentView is not LoginViewModel) ShowLogin("Sesja wygasła - zaloguj się ponownie.");
        });
    }

    public async Task InitializeAsync()
    {
        var loginVm = ShowLogin();
        // The login view is shown before the restore attempt, so the window always has content
        // while TryRestoreAsync runs.
        loginVm.Busy = true;
        loginVm.Status = "Wznawianie sesji…";

        if (await _api.TryRestoreAsync())
            await ShowHomeAsync();
        else
        {
            loginVm.Busy = false;
            loginVm.Status = null;
        }
    }

    private LoginViewModel ShowLogin(string? message = null)
    {
        // Runs before CurrentView is replaced, because afterwards the old HomeViewModel can no
        // longer be reached to dispose it.
        DisposeHome();
        // Clears the tray badge, since no notifications belong to a signed-out user.
        TrayBadgeChanged?.Invoke(0, "Asystent Kontraktu");
        // ShowHomeAsync is handed in as the callback that runs after a successful sign-in.
        var vm = new LoginViewModel(_api, _store, ShowHomeAsync) { Error = message };
        CurrentView = vm;
        return vm;
    }

    private async Task ShowHomeAsync()
    {
        // Disposes a previous home before creating a new one, for example when sign-in runs again.
        DisposeHome();
        var home = new HomeViewModel(_api, _store, LogoutAsync);
        // Events may arrive off the UI thread → marshal to the UI thread first.
        home.BadgeChanged += (count, tooltip) =>
            OnUi(() => TrayBadgeChanged?.Invoke(count, tooltip));
        home.ShowRequested += () => OnUi(() => ShowRequested?.Invoke());
        CurrentView = home;
        await home.InitializeAsync();
    }

    /// <summary>Notification click: bring up the Todo tab.</summary>
    public void OpenTodoTab()
    {
        if (CurrentView is HomeViewModel home) home.OpenTodoTab();
    }

    /// <summary>Wybierz wskazaną zakładkę. Zakładki żyją w <see cref="HomeViewModel"/>,
    /// więc poza nim (ekran logowania) nic się nie dzieje.</summary>
    public void OpenTab(string tab)
    {
        if (CurrentView is HomeViewModel home) home.OpenTab(tab);
    }

    private async Task LogoutAsync()
    {
        await _api.LogoutAsync();
        ShowLogin();
    }

    private void DisposeHome()
    {
        if (CurrentView is HomeViewModel home) home.Dispose();
    }

    /// <summary>Invoke directly on the UI thread or when there is no Application
    /// dispatcher, otherwise marshal to the dispatcher.</summary>
    private static void OnUi(Action action)
    {
        var dispatcher = System.Windows.Application.Current?.Dispatcher;
        if (dispatcher is null || dispatcher.CheckAccess())
            action();
        else
            dispatcher.Invoke(action);
    }
}
