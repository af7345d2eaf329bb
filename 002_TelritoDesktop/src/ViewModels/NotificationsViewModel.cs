/*
 * Pulls notifications from the API into one flat row list and runs the user's actions on them.
 * RefreshAsync rebuilds Rows as a header record followed by its items, reminders first and then
 * feedback, and updates the counters, the summary text and Notice. Each command goes through
 * ActAsync, which runs the API call, refreshes the list and then raises Changed. Done and snooze
 * first act on the linked reminder when there is one, then dismiss the notification itself.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Telrito.Application.DTOs;
using Telrito.Desktop.Api;
using Telrito.Domain.Entities;

namespace Telrito.Desktop.ViewModels;

/// <summary>Widok powiadomień: lista + akcje na pozycjach.</summary>
public partial class NotificationsViewModel : ObservableObject
{
    private readonly ApiClient _api;

    [ObservableProperty] private bool loading;
    [ObservableProperty] private string? notice;
    /// <summary>
    /// Setting FeedbackCount also raises the change for HasFeedback, so views bound to it update.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(HasFeedback))] private int feedbackCount;
    [ObservableProperty] private int remindersCount;
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsEmpty))] private int openCount;
    [ObservableProperty] private string countsText = "";

    /// <summary>Płaska lista do DataTemplate ItemsSource: obiekty + rekordy
    /// <see cref="NotificationHeaderVm"/> jako nagłówki grup.</summary>
    public ObservableCollection<object> Rows { get; } = new();

    /// <summary>Zmiana listy po wykonanej akcji.</summary>
    public event Action? Changed;

    public bool HasFeedback => FeedbackCount > 0;
    /// <summary>
    /// IsEmpty also depends on Loading and Notice, but those fields raise no change for it, so
    /// RefreshAsync raises it by hand at the end.
    /// </summary>
    public bool IsEmpty => OpenCount == 0 && !Loading && Notice is null;

    public NotificationsViewModel(ApiClient api) => _api = api;

    // ---- pull ----

    public async Task<NotificationPullDto?> RefreshAsync(CancellationToken ct = default)
    {
        Loading = true;
        try
        {
            // If the pull throws, Rows is left as it was, so the previous list stays on screen
            // next to the Notice.
            var pull = await _api.PullNotificationsAsync(ct);
            Rows.Clear();
            AppendBucket("Przypomnienia", pull.Reminders, alert: true);
            AppendBucket("Potwierdzenia", pull.Feedback, alert: false);
            RemindersCount = pull.Reminders.Count;
            FeedbackCount = pull.Feedback.Count;
            OpenCount = pull.OpenCount;
            // Emptiness is judged by the server's OpenCount, while the text uses bucket sizes;
            // with 2 reminders and 1 feedback it reads "Przypomnienia: 2 · Potwierdzenia: 1".
            CountsText = pull.OpenCount == 0
                ? "Nic nie czeka."
                : $"Przypomnienia: {pull.Reminders.Count} · Potwierdzenia: {pull.Feedback.Count}";
            // A successful pull clears the error left by an earlier failure.
            Notice = null;
            return pull;
        }
        catch (ApiException ex)
        {
            Notice = ex.Message;
            return null;
        }
        finally
        {
            Loading = false;
            // Runs after Loading is reset, so IsEmpty is re-read with the final Loading and Notice
            // values.
            OnPropertyChanged(nameof(IsEmpty));
        }
    }

    private void AppendBucket(string title, IReadOnlyList<NotificationDto> items, bool alert)
    {
        // An empty bucket adds neither a header nor items.
        if (items.Count == 0) return;
        Rows.Add(new NotificationHeaderVm(title, items.Count, alert));
        foreach (var dto in items)
            Rows.Add(new NotificationVm(dto, _api.ServerUrl));
    }

    // ---- akcje ----

    [RelayCommand]
    private Task RefreshNowAsync() => RefreshAsync();

    [RelayCommand]
    private Task DoneAsync(NotificationVm? item) => ActAsync(item, async () =>
    {
        // The notification is dismissed only after the reminder call succeeds; if that call throws
        // an ApiException, ActAsync shows the message and nothing is dismissed.
        if (item!.Dto.ReminderId is { } id)
            await _api.CompleteReminderAsync(id);
        await _api.DismissNotificationAsync(item.Dto.Id);
    });

    [RelayCommand] private Task SnoozeTomorrowAsync(NotificationVm? item) => SnoozeAsync(item, "jutro");
    [RelayCommand] private Task SnoozeThreeDaysAsync(NotificationVm? item) => SnoozeAsync(item, "za 3 dni");
    [RelayCommand] private Task SnoozeWeekAsync(NotificationVm? item) => SnoozeAsync(item, "za tydzień");

    private Task SnoozeAsync(NotificationVm? item, string when) => ActAsync(item, async () =>
    {
        // Serwer przyjmuje preset PL ("jutro", "za 3 dni", "za tydzień") i sam wylicza
        // termin — nie wyliczamy daty w desktopie.
        if (item!.Dto.ReminderId is { } id)
            await _api.SnoozeReminderAsync(id, when);
        await _api.DismissNotificationAsync(item.Dto.Id);
    });

    [RelayCommand]
    private Task DismissAsync(NotificationVm? item) => ActAsync(item, () =>
        _api.DismissNotificationAsync(item!.Dto.Id));

    /// <summary>
    /// Acts on the whole feedback group, so there is no item and the null check is turned off.
    /// </summary>
    [RelayCommand]
    private Task DismissFeedbackAsync() => ActAsync(null, () =>
        _api.DismissAllNotificationsAsync(NotificationKinds.Feedback), requireItem: false);

    [RelayCommand]
    private void Open(NotificationVm? item)
    {
        // Does nothing when the notification has no Url.
        if (item?.AbsoluteUrl is { } url)
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
    }

    /// <summary>Wspólny przebieg akcji: wykonaj → od razu odśwież listę → daj znać oknu.
    /// <paramref name="requireItem"/> false dla akcji na całej grupie (DismissFeedback),
    /// gdzie item jest null.</summary>
    private async Task ActAsync(NotificationVm? item, Func<Task> action, bool requireItem = true)
    {
        if (requireItem && item is null) return;
        try
        {
            // RefreshAsync catches its own ApiException and returns null, so Changed still fires
            // after a failed refresh; this catch only sees errors from the action.
            await action();
            await RefreshAsync();
            Changed?.Invoke();
        }
        catch (ApiException ex)
        {
            Notice = ex.Message;
        }
    }
}
