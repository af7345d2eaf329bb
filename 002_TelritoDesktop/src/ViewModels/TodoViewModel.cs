/*
 * Shows the account's upcoming deadlines as one flat list and acts on them. RefreshAsync fetches
 * the board from the ApiClient and rebuilds Rows as header rows followed by their item rows. It
 * also sets the counts line and the notice. Done and snooze commands send their call through
 * ActAsync, which then re-fetches the list and raises Changed. An ApiException never leaves the
 * view model: its message becomes Notice. Open hands an item's resolved URL to the system shell.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Telrito.Application.DTOs;
using Telrito.Desktop.Api;

namespace Telrito.Desktop.ViewModels;

/// <summary>
/// Do zrobienia: lista obsłużona w obrębie widoku - odhaczenie i
/// tryb "drzemka" z karty znikają w miejscu, bez przeskoku na listę terminów.
/// Wiersz drzemki ma skrócony zestaw przycisków (Jutro / 3 dni / Tydzień) bez
/// "wybierz datę…" – to ostatnie zostaje w oknie przypomnień.
/// </summary>
public partial class TodoViewModel : ObservableObject
{
    /// <summary>
    /// Sent to the server as the look-ahead window; the bucket limits in RefreshAsync use their own
    /// literal 7.
    /// </summary>
    private const int HorizonDays = 7;
    private readonly ApiClient _api;

    public TodoViewModel(ApiClient api) => _api = api;

    /// <summary>Zmienia się, gdy zadanie zostało zrobione albo odłożone -
    /// okno wywołuje wtedy odświeżenie ikony w zasobniku.</summary>
    public event Action? Changed;

    public ObservableCollection<object> Rows { get; } = new();

    /// <summary>
    /// Starts true and is cleared in RefreshAsync's finally block, whether the first load succeeds
    /// or fails.
    /// </summary>
    [ObservableProperty] private bool loading = true;
    [ObservableProperty] private string? notice;
    [ObservableProperty] private string countsText = "";

    /// <summary>
    /// Returns the board, or null after an ApiException; any other exception propagates, but
    /// Loading is still cleared.
    /// </summary>
    public async Task<TodoBoardDto?> RefreshAsync(CancellationToken ct = default)
    {
        try
        {
            var board = await _api.GetTodoAsync(HorizonDays, ct);

            // Cleared first so every refresh rebuilds the list; the four predicates don't overlap,
            // so an item appears at most once.
            Rows.Clear();
            AppendBucket("Zaległe", board.Items.Where(i => i.Overdue), alert: true);
            AppendBucket("Dziś", board.Items.Where(i => !i.Overdue && i.DaysLeft == 0), alert: true);
            AppendBucket("W tym tygodniu", board.Items.Where(i => !i.Overdue && i.DaysLeft > 0 && i.DaysLeft <= 7), alert: false);
            AppendBucket("Później", board.Items.Where(i => !i.Overdue && i.DaysLeft > 7), alert: false);

            // Built from the server's counts, not from the rows just added.
            CountsText = board.Counts.Total == 0
                ? "Nic nie czeka - wszystkie terminy obsłużone."
                : $"Zaległe: {board.Counts.Overdue} · Dziś: {board.Counts.Today} · W tygodniu: {board.Counts.Week}";
            // Set to null when nothing was skipped, which also clears an earlier error message.
            Notice = board.SkippedSources.Count > 0
                ? "Poza listą (moduł zamknięty dla konta): " + string.Join(", ", board.SkippedSources) + "."
                : null;
            return board;
        }
        catch (ApiException ex)
        {
            Notice = ex.Message;
            return null;
        }
        finally
        {
            Loading = false;
        }
    }

    /// <summary>
    /// Sorts by date, then by time, with untimed items mapped to TimeOnly.MaxValue. So on one day,
    /// 10:00, untimed and 08:30 become 08:30, 10:00, untimed. An empty bucket adds no header.
    /// </summary>
    private void AppendBucket(string title, IEnumerable<TodoItemDto> items, bool alert)
    {
        var rows = items
            .OrderBy(i => i.DueDate)
            .ThenBy(i => i.DueTime ?? TimeOnly.MaxValue)
            .Select(i => new TodoItemVm(i, _api.ServerUrl))
            .ToList();
        if (rows.Count == 0) return;

        Rows.Add(new TodoHeaderVm(title, rows.Count, alert));
        foreach (var row in rows) Rows.Add(row);
    }

    [RelayCommand]
    private Task RefreshNowAsync() => RefreshAsync();

    [RelayCommand]
    private Task DoneAsync(TodoItemVm? item)
    {
        if (item == null) return Task.CompletedTask;
        return ActAsync(async () =>
        {
            // A reminder id takes precedence over a timeline key; with neither, no call is made,
            // yet ActAsync still refreshes and raises Changed.
            if (item.Dto.ReminderId is { } id)
                await _api.CompleteReminderAsync(id);
            else if (item.Dto.TimelineKey is { } key)
                await _api.TimelineDoneAsync(new TodoTimelineDoneRequest
                {
                    ContractId = item.Dto.ContractId, Key = key,
                    Label = item.Dto.Title, DueDate = item.Dto.DueDate
                });
        });
    }

    /// <summary>Drzemka z listy To-Do: 3 przyciski na wierszu (Jutro /
    /// 3 dni / Tydzień).</summary>
    [RelayCommand]
    private Task SnoozeTomorrowAsync(TodoItemVm? item) => SnoozeAsync(item, "jutro");

    [RelayCommand]
    private Task SnoozeThreeDaysAsync(TodoItemVm? item) => SnoozeAsync(item, "za 3 dni");

    [RelayCommand]
    private Task SnoozeWeekAsync(TodoItemVm? item) => SnoozeAsync(item, "za tydzień");

    private async Task SnoozeAsync(TodoItemVm? item, string when)
    {
        // Only reminders can be snoozed; other items return without a call, and the phrase is sent
        // to the server verbatim.
        if (item?.Dto.ReminderId is not { } reminderId) return;
        await ActAsync(() => _api.SnoozeReminderAsync(reminderId, when));
    }

    /// <summary>
    /// Refreshes only after the action succeeds. RefreshAsync swallows its own ApiException, so
    /// Changed still fires when the reload fails.
    /// </summary>
    private async Task ActAsync(Func<Task> action)
    {
        try
        {
            await action();
            await RefreshAsync();
            Changed?.Invoke();
        }
        catch (ApiException ex)
        {
            Notice = ex.Message;
        }
    }

    [RelayCommand]
    private void Open(TodoItemVm? item)
    {
        if (item?.AbsoluteUrl == null) return;
        // UseShellExecute makes the URL open in the default handler instead of being run as an
        // executable path.
        Process.Start(new ProcessStartInfo(item.AbsoluteUrl) { UseShellExecute = true });
    }
}

public sealed record TodoHeaderVm(string Title, int Count, bool Alert)
{
    /// <summary>
    /// For example "Dziś (3)".
    /// </summary>
    public string Text => $"{Title} ({Count})";
}

public sealed class TodoItemVm
{
    public TodoItemVm(TodoItemDto dto, string serverUrl)
    {
        Dto = dto;
        // Absolute http or https URLs are kept; any other value is appended to serverUrl as is,
        // with no separator added.
        AbsoluteUrl = string.IsNullOrEmpty(dto.Url)
            ? null
            : dto.Url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
              dto.Url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? dto.Url
                : serverUrl + dto.Url;
    }

    public TodoItemDto Dto { get; }
    public string Title => Dto.Title;
    public string? Detail => Dto.Detail;
    public string Meta => Dto.ContractName + " · " + Dto.Origin;
    public bool Overdue => Dto.Overdue;
    public bool CanComplete => Dto.CanComplete;
    public bool CanSnooze => Dto.CanSnooze;
    public string? AbsoluteUrl { get; }
    public bool HasUrl => AbsoluteUrl is not null;
    public bool HasDetail => !string.IsNullOrWhiteSpace(Dto.Detail);

    /// <summary>
    /// Timed items show day, month and time without the year; untimed ones show the full date.
    /// </summary>
    public string DueText => Dto.DueTime is { } t ? $"{Dto.DueDate:dd.MM} {t:HH\\:mm}" : Dto.DueDate.ToString("dd.MM.yyyy");

    /// <summary>
    /// Overdue DaysLeft -1 gives "wczoraj" and -4 gives "4 dni po terminie"; otherwise 0, 1 and 5
    /// give "dziś", "jutro" and "za 5 dni".
    /// </summary>
    public string DaysText => Dto.Overdue
        ? (Dto.DaysLeft == -1 ? "wczoraj" : $"{-Dto.DaysLeft} dni po terminie")
        : (Dto.DaysLeft switch { 0 => "dziś", 1 => "jutro", var d => $"za {d} dni" });
}
