/*
 * Holds the four tab view models and keeps the tab badges and the tray hint in step with the to-do
 * board and notifications. InitializeAsync loads chat, points the files tab at the chat's contract
 * and runs a first refresh, and only then starts a 60-second timer that repeats the refresh with
 * toasts enabled. Changes from the to-do and notification tabs and the chat's contract selection
 * come back through handlers wired in the constructor. Dispose stops the timer.
 */
using Telrito.Application.DTOs;
using Telrito.Desktop.Api;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Linq;

namespace Telrito.Desktop.ViewModels;

/// <summary>Widok główny: czat + do zrobienia + pliki + powiadomienia, z licznikami w zakładkach.</summary>
public partial class HomeViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// These indices are the values of SelectedTab; SelectTab and OpenTab map their inputs onto
    /// them.
    /// </summary>
    public const int TabChat = 0;
    public const int TabTodo = 1;
    public const int TabFiles = 2;
    public const int TabNotifications = 3;
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(60);

    [ObservableProperty] private int selectedTab;
    [ObservableProperty] private int todoBadge;
    [ObservableProperty] private int notificationBadge;
    private System.Windows.Threading.DispatcherTimer? _timer;

    public ChatViewModel Chat { get; }
    public TodoViewModel Todo { get; }
    public FilesViewModel Files { get; }
    public NotificationsViewModel Notifications { get; }

    /// <summary>(liczba niezałatwionych spraw, tekst podpowiedzi) dla tray-iconu i okna.</summary>
    public event Action<int, string>? BadgeChanged;

    public event Action? ShowRequested;

    public HomeViewModel(ApiClient api, SessionStore store, Func<Task> onLogout)
    {
        Chat = new ChatViewModel(api, store, onLogout);
        Todo = new TodoViewModel(api);
        Files = new FilesViewModel(api);
        Notifications = new NotificationsViewModel(api);
        // A to-do change reloads both lists without toasts.
        Todo.Changed += () => RefreshAsync(announce: false);
        // A notification change reloads only the to-do board; UpdateBadges then reads the
        // notification count from Notifications.OpenCount.
        Notifications.Changed += () => RefreshTodoAsync();
        Chat.PropertyChanged += (_, args) =>
        {
            if (args.PropertyName == nameof(ChatViewModel.SelectedContract))
                Files.SetContract(FilesContract());
        };
    }

    /// <summary>
    /// A contract with an empty Guid counts as none, so the files tab is cleared.
    /// </summary>
    private Guid? FilesContract() =>
        Chat.SelectedContract is { Id: var id } && id != Guid.Empty ? id : null;

    public async Task InitializeAsync()
    {
        await Chat.InitializeAsync();
        // SetContract ignores a repeat of the same contract, so this call does no harm if the
        // PropertyChanged handler already set it.
        Files.SetContract(FilesContract());
        var pull = await RefreshAsync(announce: false);
        // When notifications are open at startup, the app switches to that tab and asks for the
        // window to be shown.
        if (pull is { OpenCount: > 0 })
        {
            SelectedTab = TabNotifications;
            ShowRequested?.Invoke();
        }
        _timer = new System.Windows.Threading.DispatcherTimer { Interval = PollInterval };
        // The tick runs on the dispatcher thread; the returned pull is ignored.
        _timer.Tick += (_, _) => RefreshAsync(announce: true);
        _timer.Start();
    }

    [RelayCommand]
    private void SelectTab(string index) => SelectedTab = int.Parse(index);

    public void OpenTodoTab() => SelectedTab = TabTodo;

    public void OpenNotificationsTab() => SelectedTab = TabNotifications;

    /// <summary>Otwiera zakładkę po nazwie; nieznana nazwa otwiera powiadomienia.</summary>
    public void OpenTab(string tab) => SelectedTab = tab switch
    {
        "todo" => TabTodo,
        "chat" => TabChat,
        "files" => TabFiles,
        _ => TabNotifications,
    };

    private async Task<NotificationPullDto?> RefreshAsync(bool announce)
    {
        // Both refreshes run one after the other, and either may return null.
        var board = await Todo.RefreshAsync();
        var pull = await Notifications.RefreshAsync();
        UpdateBadges(board, pull);
        // Toasts are shown only for timer refreshes that bring new items.
        if (pull is not null && announce && pull.NewCount != 0)
        {
            ToastService.ShowNotifications(pull);
            if (pull.NewReminders > 0)
            {
                // Przypomnienie musi mieć ekran, nie tylko dymek.
                SelectedTab = TabNotifications;
                ShowRequested?.Invoke();
            }
        }
        return pull;
    }

    /// <summary>Odświeża tylko listę do zrobienia i liczniki.</summary>
    private async Task RefreshTodoAsync()
    {
        var board = await Todo.RefreshAsync();
        UpdateBadges(board, pull: null);
    }

    private void UpdateBadges(TodoBoardDto? board, NotificationPullDto? pull)
    {
        if (board is not null)
            TodoBadge = board.Items.Count(i => i.Overdue || i.DaysLeft == 0);
        // Without a fresh pull, the notifications view's last known count is used.
        NotificationBadge = pull?.OpenCount ?? Notifications.OpenCount;
        var hints = new List<string>();
        if (NotificationBadge > 0) hints.Add($"powiadomienia: {NotificationBadge}");
        // The hint uses the board's own counts, not the badge value.
        if (board is not null && TodoBadge > 0)
            hints.Add($"zaległe: {board.Counts.Overdue}, dziś: {board.Counts.Today}");
        // With a to-do badge of 3 and 2 notifications, the total is 5 and the hint reads "Asystent
        // Kontraktu - powiadomienia: 2 · zaległe: 1, dziś: 2".
        BadgeChanged?.Invoke(TodoBadge + NotificationBadge,
            hints.Count == 0 ? "Asystent Kontraktu" : "Asystent Kontraktu - " + string.Join(" · ", hints));
    }

    public void Dispose()
    {
        // Setting the timer to null makes a second Dispose do nothing.
        if (_timer is not null) { _timer.Stop(); _timer = null; }
    }
}
