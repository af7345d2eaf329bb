using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Win32;
using Telrito.Application.DTOs;
using Telrito.Desktop.Api;

namespace Telrito.Desktop.ViewModels;

/// <summary>
/// Kontrakt + pole wprowadzania + lista wiadomości (rozmowa multi-turn).
/// Rozmowy każdego projektu są zapisywane lokalnie jako osobne okna (wątki).
/// Nowe odpowiedzi przychodzą strumieniowo - tekst narasta w miarę generowania.
/// </summary>
public partial class ChatViewModel : ObservableObject
{
    /// <summary>Ile poprzednich tur wysyłamy jako „dotychczasową rozmowę” do modelu.</summary>
    private const int HistoryTurnsSent = 12;

    private readonly ApiClient _api;
    private readonly SessionStore _store;
    private readonly Func<Task> _onLogout;

    public ChatViewModel(ApiClient api, SessionStore store, Func<Task> onLogout)
    {
        _api = api;
        _store = store;
        _onLogout = onLogout;
        // Any stored value other than "fast" or "deep" is read as "both".
        generalMode = store.Settings.GeneralChatMode is ChatModes.Fast or ChatModes.Deep ? store.Settings.GeneralChatMode : ChatModes.Both;
    }

    /// <summary>Pozycja pierwsza - „pytanie ogólne”, niezwiązane z żadnym kontraktem.</summary>
    public static readonly ContractListItemDto GeneralContract = new()
    {
        Id = Guid.Empty,
        Name = "Pytanie ogólne (bez kontraktu)",
        Code = "AI",
    };

    public string UserName => _api.User?.FullName ?? "";
    public bool HasContracts => Contracts.Count > 0;

    /// <summary>Pozycja „Pytanie ogólne”: rozmowa bez kontraktu.</summary>
    public bool IsGeneral => SelectedContract?.Id == Guid.Empty;

    /// <summary>Zakres odczytu w pytaniu ogólnym - trafia do zapytania jako Mode.</summary>
    [RelayCommand]
    private void SetMode(string mode) => GeneralMode = mode is ChatModes.Fast or ChatModes.Deep ? mode : ChatModes.Both;

    public string EmptyTitle => IsGeneral ? "Zapytaj o cokolwiek" : "Zapytaj o kontrakt";

    public string EmptyHint => IsGeneral
        ? "Rozmowa z asystentem poza kontraktem: wiedza ogólna, obliczenia, redagowanie, a gdy trzeba - wyszukiwanie w sieci.\n\nNa przykład: „Jakie są aktualne stawki diet krajowych?”"
        : "Umowa, pisma, pliki, poczta i terminy - w jednym miejscu.\n\nNa przykład: „Jaki mamy termin na zgłoszenie robót dodatkowych?”";

    public ObservableCollection<ContractListItemDto> Contracts { get; } = [];
    public ObservableCollection<ChatMessageVm> Messages { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SendCommand))]
    private ContractListItemDto? selectedContract;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SendCommand))]
    private string input = "";

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SendCommand))]
    [NotifyPropertyChangedFor(nameof(CanPickContract))]
    private bool busy;

    /// <summary>Kontrakt zmienia się tylko poza odpowiedzią - ta trafia do okna, z którego padło pytanie.</summary>
    public bool CanPickContract => HasContracts && !Busy;

    [ObservableProperty]
    private string? notice;

    [ObservableProperty]
    private bool loading = true;

    /// <summary>Otwarte źródło (strona WWW) - pokazywane jako popup z przyciskiem „Pobierz”.</summary>
    [ObservableProperty]
    private ChatSourceVm? popupSource;

    private bool _restoringSelection;
    [ObservableProperty]
    private string generalMode = ChatModes.Both;

    /// <summary>
    /// Every change of mode, including the one from SetMode, is saved right away.
    /// </summary>
    partial void OnGeneralModeChanged(string value)
    {
        _store.Settings.GeneralChatMode = value;
        _store.SaveSettings();
    }

    // --- Wątki: okna rozmów ---------------------------------------------
    //
    // Rozmowy każdego projektu są zapisywane na dysku jako osobne okna (wątki),
    // więc nie giną przy wylogowaniu ani przy przełączeniu projektu.
    // „Pytanie ogólne” ma własne okna pod pustym identyfikatorem.
    private StoredThread _thread = new();
    public ObservableCollection<ThreadVm> Threads { get; } = [];
    [ObservableProperty]
    private bool threadsOpen;

    public async Task InitializeAsync()
    {
        try
        {
            var contracts = await _api.GetMyContractsAsync();
            Contracts.Clear();
            foreach (var c in contracts) Contracts.Add(c);
            Contracts.Add(GeneralContract);
            OnPropertyChanged(nameof(HasContracts));
            OnPropertyChanged(nameof(CanPickContract));

            // With no contracts only the general entry exists, so the server is not asked for a
            // last contract.
            var serverLast = contracts.Count > 0 ? await _api.GetLastContractIdAsync() : null;
            // While this flag is set, OnSelectedContractChanged skips SetLastContractAsync. That
            // way a selection read from the server is not sent straight back to it.
            _restoringSelection = true;
            try
            {
                // Server choice wins, but only for a real contract: the general entry is never
                // restored from the server. Next comes the locally remembered id, and finally
                // Contracts[0]. That last fallback always exists because GeneralContract is
                // appended above.
                SelectedContract = Contracts.FirstOrDefault(c => c.Id == serverLast && c.Id != Guid.Empty)
                    ?? Contracts.FirstOrDefault(c => c.Id == _store.Settings.LastContractId)
                    ?? Contracts[0];
            }
            finally
            {
                _restoringSelection = false;
            }
        }
        catch (ApiException ex)
        {
            Notice = ex.Message;
        }
        finally
        {
            Loading = false;
        }
    }

    partial void OnSelectedContractChanged(ContractListItemDto? value)
    {
        if (value is null) return;
        _store.Settings.LastContractId = value.Id;
        _store.SaveSettings();
        // Serwer pamięta ostatni projekt, bo komputer bywa wymienny. Nie przy odtwarzaniu
        // wyboru w InitializeAsync - tam wybór przychodzi właśnie z serwera.
        if (!_restoringSelection && value.Id != Guid.Empty)
            _ = _api.SetLastContractAsync(value.Id);

        OnPropertyChanged(nameof(IsGeneral));
        OnPropertyChanged(nameof(EmptyTitle));
        OnPropertyChanged(nameof(EmptyHint));
        // The thread panel is closed so it does not show threads from the previous contract.
        ThreadsOpen = false;
        LoadThreads(value.Id);
    }

    /// <summary>Okna rozmów projektu: ostatnio otwarte, gdy jeszcze jest - inaczej pierwsze
    /// z listy, inaczej nowe puste.</summary>
    private void LoadThreads(Guid contractId)
    {
        RefreshThreadList(contractId, null);
        // The remembered thread may have been deleted. LoadThread then returns null and the next
        // fallback is used.
        Guid? current = _store.Settings.LastThreads.TryGetValue(contractId.ToString(), out var kept) ? kept : null;

        StoredThread? thread = current is { } last ? _store.LoadThread(contractId, last) : null;
        thread ??= Threads.Count > 0 ? _store.LoadThread(contractId, Threads[0].Id) : null;
        thread ??= new StoredThread();

        ShowThread(contractId, thread);

        // Doczytywanie trwa na serwerze także po zamknięciu aplikacji - wznawiamy
        // odpytywanie zadań ze wszystkich okien projektu.
        if (contractId == Guid.Empty) return;
        foreach (var t in Threads.ToList())
            foreach (var m in _store.LoadThread(contractId, t.Id)?.Messages ?? [])
                if (m.PendingJobId is { } job) StartDeepScanPoll(contractId, job);
    }

    /// <summary>Odświeża listę okien projektu i zaznacza bieżące.</summary>
    private void RefreshThreadList(Guid contractId, Guid? current)
    {
        Threads.Clear();
        foreach (var info in _store.ListThreads(contractId))
            Threads.Add(new ThreadVm(info) { IsCurrent = current is { } c && info.Id == c });
    }

    /// <summary>Pokazuje okno i pamięta je jako to, do którego projekt wróci po ponownym wejściu.</summary>
    private void ShowThread(Guid contractId, StoredThread thread)
    {
        _thread = thread;
        Messages.Clear();
        foreach (var m in thread.Messages)
            Messages.Add(ChatMessageVm.FromStored(m, _api.ServerUrl));
        foreach (var t in Threads) t.IsCurrent = t.Id == thread.Id;

        // The key is the contract id as a string. General chat is stored under the Guid.Empty
        // string.
        _store.Settings.LastThreads[contractId.ToString()] = thread.Id;
        _store.SaveSettings();
    }

    [RelayCommand]
    private void ToggleThreads() => ThreadsOpen = !ThreadsOpen;

    [RelayCommand]
    private void CloseThreads() => ThreadsOpen = false;

    [RelayCommand]
    private void OpenThread(ThreadVm? item)
    {
        // Switching is blocked while Busy. The streaming placeholder and the SaveHistory in
        // finally both act on the current `_thread`.
        if (item is null || Busy || SelectedContract is not { } contract) return;
        var thread = _store.LoadThread(contract.Id, item.Id);
        if (thread is null)
        {
            // Zniknęło między listowaniem a otwarciem - lista żyje dalej.
            Threads.Remove(item);
            return;
        }
        ShowThread(contract.Id, thread);
        ThreadsOpen = false;
    }

    /// <summary>Nowe okno - gdy bieżące jest jeszcze puste, zostaje to samo.</summary>
    [RelayCommand]
    private void NewThread()
    {
        if (Busy || SelectedContract is not { } contract) return;
        ThreadsOpen = false;
        // Both the screen and the stored thread must be empty for the current thread to be reused.
        if (Messages.Count == 0 && _thread.Messages.Count == 0) return;
        ShowThread(contract.Id, new StoredThread());
    }

    [RelayCommand]
    private void DeleteThread(ThreadVm? item)
    {
        if (item is null || Busy || SelectedContract is not { } contract) return;
        _store.DeleteThread(contract.Id, item.Id);
        Threads.Remove(item);
        // Deleting the shown thread replaces it with a new empty one, so `_thread` never points at
        // a deleted file.
        if (item.Id == _thread.Id) ShowThread(contract.Id, new StoredThread());
    }

    private bool CanSend() => !Busy
        && SelectedContract is not null
        && Input.Trim().Length > 0;

    [RelayCommand(CanExecute = nameof(CanSend))]
    private async Task SendAsync()
    {
        var text = Input.Trim();
        Input = "";
        await SendTextAsync(text);
    }

    /// <summary>Klik w podsuniętą przez serwer opcję - wysyła jej pytanie jak wpisane ręcznie.</summary>
    [RelayCommand]
    private async Task ChooseOptionAsync(ChatOptionVm? option)
    {
        if (option is null || Busy || SelectedContract is null) return;
        await SendTextAsync(option.Question);
    }

    private async Task SendTextAsync(string text)
    {
        var contract = SelectedContract;
        if (contract is null || text.Length == 0) return;

        // Historia: poprzednie tury bieżącego okna (bez błędów).
        var history = Messages.Where(m => !m.IsError)
            .TakeLast(HistoryTurnsSent)
            .Select(m => new AskTurnDto { Role = m.Role, Text = m.Text }).ToList();

        Messages.Add(new ChatMessageVm(ChatMessageVm.RoleUser, text, DateTime.Now));
        Busy = true;

        // Tekst narasta w miarę pisania; gdy dojdzie kompletna odpowiedź,
        // element roboczy jest zastępowany właściwą wiadomością z chipami.
        var live = ChatMessageVm.Streaming();
        Messages.Add(live);

        try
        {
            var request = new ProjectChatRequest { Text = text, History = history, Mode = contract.Id == Guid.Empty ? GeneralMode : null };
            var response = contract.Id == Guid.Empty
                ? await _api.GeneralChatStreamAsync(request,
                    delta => OnUi(() => { live.StreamText += delta; ScrollRequested?.Invoke(); }),
                    () => OnUi(() => live.StreamText = ""),
                    partial => OnUi(() =>
                    {
                        // A partial answer replaces the streaming placeholder at its own position;
                        // one without an answer removes it. A fresh placeholder is then appended,
                        // and `live` is reassigned to it. Later deltas, the reset callback and the
                        // Remove after the await all act on the new placeholder, not the old one.
                        var i = Messages.IndexOf(live);
                        if (partial.Answer is { } early && i >= 0)
                            Messages[i] = ChatMessageVm.FromAnswer(early, _api.ServerUrl, stage: partial.Stage);
                        else if (i >= 0) Messages.RemoveAt(i);
                        live = ChatMessageVm.Streaming("Sprawdzam odpowiedź dokładniej…"); Messages.Add(live);
                        ScrollRequested?.Invoke();
                    }))
                : await _api.ChatStreamAsync(contract.Id, request,
                    delta => OnUi(() => { live.StreamText += delta; ScrollRequested?.Invoke(); }),
                    () => OnUi(() => live.StreamText = ""));
            // The placeholder goes before the final messages are added, so no streaming item is
            // left in the list or saved.
            Messages.Remove(live);

            var options = response.Options.Select(o => new ChatOptionVm(o.Label, o.Question)).ToList();
            if (response.Kind == ProjectChatKinds.Commands)
            {
                for (var i = 0; i < response.CommandReplies.Count; i++)
                {
                    // Server-suggested options are attached only to the last command reply. With
                    // no command replies nothing is added.
                    var last = i == response.CommandReplies.Count - 1;
                    Messages.Add(new ChatMessageVm(ChatMessageVm.RoleAssistant, response.CommandReplies[i], DateTime.Now,
                        options: last ? options : null));
                }
            }
            else if (response.Answer is { } answer)
            {
                Messages.Add(ChatMessageVm.FromAnswer(answer, _api.ServerUrl, options, response.Stage));
                // Background polling runs only for contracts. A pending job in a general answer is
                // shown but never polled.
                if (answer.PendingJobId is { } job && contract.Id != Guid.Empty)
                    StartDeepScanPoll(contract.Id, job);
            }
            else
            {
                Messages.Add(ChatMessageVm.Error("Serwer odpowiedział w nieznanym formacie."));
            }
        }
        catch (ApiException ex)
        {
            Messages.Remove(live);
            Messages.Add(ChatMessageVm.Error(ex.Message));
        }
        finally
        {
            Busy = false;
            // Saved in finally, so the user's question is kept even when the request fails. Error
            // messages are filtered out in SaveHistory.
            SaveHistory(contract.Id);
        }
    }

    /// <summary>Żąda przewinięcia listy - wystarczy zdarzenie, bez podłączania widoku.</summary>
    public event Action? ScrollRequested;

    /// <summary>Zapisuje bieżące okno na dysku (bez błędów i tekstu w trakcie pisania)
    /// i odświeża listę okien.</summary>
    private void SaveHistory(Guid contractId)
    {
        var messages = Messages.Where(m => !m.IsError && !m.IsStreaming).Select(m => m.ToStored()).ToList();
        // Writing is skipped when both the screen and the stored thread are empty, so no empty
        // thread file is created. A thread that has been emptied is still written.
        if (messages.Count == 0 && _thread.Messages.Count == 0) return;
        _thread.Messages = messages;
        _store.SaveThread(contractId, _thread);
        RefreshThreadList(contractId, _thread.Id);
    }

    /// <summary>Zadania doczytywania odpytywane właśnie w tle - każde najwyżej raz.</summary>
    private readonly HashSet<Guid> _activePolls = [];

    private void StartDeepScanPoll(Guid contractId, Guid jobId)
    {
        lock (_activePolls)
        {
            // LoadThreads restarts polls for every pending message each time a contract is
            // selected. This set keeps one poll per job.
            if (!_activePolls.Add(jobId)) return;
        }
        _ = PollDeepScanAsync(contractId, jobId);
    }

    private async Task PollDeepScanAsync(Guid contractId, Guid jobId)
    {
        try
        {
            // 180 zapytań co 5 sekund - około 15 minut.
            for (var i = 0; i < 180; i++)
            {
                await Task.Delay(TimeSpan.FromSeconds(5));

                DesignChatJobDto job;
                try
                {
                    job = await _api.GetAskJobAsync(contractId, jobId);
                }
                catch (ApiException)
                {
                    // Chwilowy błąd łączności nie kończy obserwacji - następne zapytanie spróbuje znów.
                    continue;
                }

                // A job that is neither done nor failed only updates the stage text. The loop
                // keeps waiting.
                if (!job.Done && !job.Failed)
                {
                    if (!string.IsNullOrEmpty(job.Stage))
                        OnUi(() =>
                        {
                            var waiting = FindAwaiting(jobId);
                            if (waiting is not null) waiting.DeepScanStage = job.Stage;
                        });
                    continue;
                }

                // Cancellation is checked before Failed, so a stopped job keeps its preliminary
                // answer instead of turning into an error.
                if (job.Cancelled)
                {
                    // Zatrzymane przez nas - nie błąd: stan wstępny zostaje, z dopiskiem.
                    OnUi(() => SettleDeepScan(contractId, jobId, StoppedText));
                    return;
                }

                var message = job.Failed
                    ? ChatMessageVm.Error(job.Error ?? "Pełna lektura dokumentacji nie powiodła się.")
                    : ChatMessageVm.DeepScanResult(job);

                OnUi(() => ResolveDeepScan(contractId, jobId, message));
                return;
            }
        }
        finally
        {
            // Removed in finally, so a later contract switch can start polling the same job again
            // after a timeout or exception.
            lock (_activePolls) _activePolls.Remove(jobId);
        }
    }

    /// <summary>Wiadomość na ekranie, która czeka na wynik danego zadania.</summary>
    private ChatMessageVm? FindAwaiting(Guid jobId)
        => Messages.FirstOrDefault(m => m.PendingJobId == jobId);

    /// <summary>Zastępuje stan przejściowy właściwym wynikiem - w pamięci i na dysku.
    /// Wynik trafia do okna, w którym czeka zadanie.</summary>
    private void ResolveDeepScan(Guid contractId, Guid jobId, ChatMessageVm message)
    {
        if (SelectedContract?.Id == contractId)
        {
            var waiting = FindAwaiting(jobId);
            if (waiting is not null)
            {
                Messages[Messages.IndexOf(waiting)] = message;
                // Only the file is rewritten here. The thread list is not refreshed, because the
                // shown thread stays the same.
                _thread.Messages = Messages.Where(m => !m.IsError && !m.IsStreaming).Select(m => m.ToStored()).ToList();
                _store.SaveThread(contractId, _thread);
                return;
            }
        }
        // Aktywne okno bez tego pytania (albo zamknięte) - trafi tam, gdzie zostawiono zadanie.
        if (_store.FindThreadByJob(contractId, jobId) is not var (thread, index))
        {
            // Nie ma okna z tym zadaniem - wynik dopisujemy do bieżącego okna, o ile to ten projekt.
            // Błędu nie dopisujemy: nie ma już pytania, do którego by należał.
            if (!message.IsError && SelectedContract?.Id == contractId)
            {
                Messages.Add(message);
                _thread.Messages = Messages.Where(m => !m.IsError && !m.IsStreaming).Select(m => m.ToStored()).ToList();
                _store.SaveThread(contractId, _thread);
            }
            return;
        }
        // Okno z zadaniem nie jest wyświetlane: podmieniamy wpis w pliku,
        // a błąd usuwa wpis oczekujący.
        if (message.IsError)
            thread.Messages.RemoveAt(index);
        else
            thread.Messages[index] = message.ToStored();
        _store.SaveThread(contractId, thread);
        // Listę okien odświeżamy tylko, gdy ten projekt jest wybrany.
        if (SelectedContract?.Id == contractId) RefreshThreadList(contractId, _thread.Id);
    }

    [RelayCommand]
    private async Task StopDeepScanAsync(ChatMessageVm? waiting)
    {
        if (waiting?.PendingJobId is not { } jobId || SelectedContract is not { } contract)
            return;
        try
        {
            await _api.CancelAskJobAsync(contract.Id, jobId);
            // The message is settled only after the server accepted the cancel. If the cancel
            // fails, the message stays pending.
            SettleDeepScan(contract.Id, jobId, StoppedText);
        }
        catch (ApiException ex)
        {
            Messages.Add(ChatMessageVm.Error($"Nie udało się zatrzymać: {ex.Message}"));
        }
    }

    private const string StoppedText = "Zatrzymałem doczytywanie - zostaje odpowiedź wstępna.";

    private void SettleDeepScan(Guid contractId, Guid jobId, string note)
    {
        if (SelectedContract?.Id == contractId)
        {
            var waiting = FindAwaiting(jobId);
            if (waiting is not null)
            {
                var i = Messages.IndexOf(waiting);
                Messages[i] = waiting.Settled();
                // The note goes directly after the settled answer, not at the end of the
                // conversation.
                Messages.Insert(i + 1, new ChatMessageVm(ChatMessageVm.RoleAssistant, note, DateTime.Now));
                _thread.Messages = Messages.Where(m => !m.IsError && !m.IsStreaming).Select(m => m.ToStored()).ToList();
                _store.SaveThread(contractId, _thread);
                return;
            }
        }
        // Aktywne okno bez tego pytania (albo zamknięte) - trafi tam, gdzie zostawiono zadanie.
        if (_store.FindThreadByJob(contractId, jobId) is not var (thread, index))
            return;
        // Okno z zadaniem nie jest wyświetlane: zdejmujemy oczekiwanie w pliku i dopisujemy notkę.
        thread.Messages[index].PendingJobId = null;
        thread.Messages.Insert(index + 1, new StoredMessage { Role = ChatMessageVm.RoleAssistant, Text = note, TimeUtc = DateTime.UtcNow });
        _store.SaveThread(contractId, thread);
        if (SelectedContract?.Id == contractId) RefreshThreadList(contractId, _thread.Id);
    }

    [RelayCommand]
    private void OpenSource(ChatSourceVm? source)
    {
        if (source?.AbsoluteUrl is not { } url) return;
        Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
    }

    /// <summary>Pokazuje popup ze źródłem.</summary>
    public void ShowSource(ChatSourceVm source) => PopupSource = source;

    [RelayCommand]
    private void ClosePopup() => PopupSource = null;

    /// <summary>Pobiera plik źródła z akt projektu i zapisuje go we wskazanym miejscu.</summary>
    [RelayCommand]
    private async Task DownloadSourceAsync(ChatSourceVm? source)
    {
        if (source?.FileId is not { } fileId || SelectedContract is not { } contract) return;
        try
        {
            var file = await _api.DownloadProjectFileAsync(contract.Id, fileId);
            var dialog = new SaveFileDialog { FileName = file.FileName };
            // Cancelling the dialog discards the downloaded content without any message.
            if (dialog.ShowDialog() != true) return;
            await File.WriteAllBytesAsync(dialog.FileName, file.Content);
            Messages.Add(new ChatMessageVm(ChatMessageVm.RoleAssistant, $"✓ Zapisano: {dialog.FileName}", DateTime.Now));
        }
        catch (ApiException ex)
        {
            Messages.Add(ChatMessageVm.Error(ex.Message));
        }
    }

    /// <summary>Spinacz: operator wskazuje pliki, które wchodzą do akt projektu.</summary>
    [RelayCommand]
    private async Task AttachFilesAsync()
    {
        var dialog = new OpenFileDialog { Title = "Wyślij pliki do akt kontraktu", Multiselect = true };
        if (dialog.ShowDialog() != true) return;
        await BeginUploadAsync(dialog.FileNames);
    }

    [ObservableProperty]
    private UploadPlanVm? uploadPlan;

    /// <summary>Plan wysyłki: wskazane pliki + katalog na drzewie projektu.</summary>
    public async Task BeginUploadAsync(IReadOnlyList<string> paths)
    {
        if (SelectedContract is not { } contract) return;
        if (contract.Id == Guid.Empty)
        {
            // Poza kontraktem nie ma akt, do których można wysłać pliki.
            Messages.Add(ChatMessageVm.Error("Pliki trafiają do akt kontraktu - wybierz kontrakt w nagłówku, żeby je wysłać."));
            return;
        }

        // Paths that no longer exist are dropped. If none remain, nothing happens and no message
        // is shown.
        var files = paths.Where(File.Exists).ToList();
        if (files.Count == 0) return;

        try
        {
            var tree = await _api.GetFilesTreeAsync(contract.Id);
            // Uploading needs a target folder, so a contract without a tree is reported instead of
            // opening the plan.
            if (tree.Count == 0)
            {
                Messages.Add(ChatMessageVm.Error("Kontrakt nie ma jeszcze drzewa katalogów - załóż je w panelu (Pliki projektu)."));
                return;
            }
            var folders = tree.OrderBy(f => f.Path, StringComparer.OrdinalIgnoreCase).ToList();
            UploadPlan = new UploadPlanVm(files, folders);
        }
        catch (ApiException ex)
        {
            Messages.Add(ChatMessageVm.Error(ex.Message));
        }
    }

    [RelayCommand]
    private async Task ConfirmUploadAsync()
    {
        if (UploadPlan is not { SelectedFolder: { } folder } plan
            || SelectedContract is not { } contract || Busy) return;
        // The plan is cleared before the await so the dialog closes. Busy blocks a second confirm
        // while the upload runs.
        UploadPlan = null;
        Busy = true;
        try
        {
            await _api.UploadProjectFilesAsync(contract.Id, folder.Id, plan.Paths);
            Messages.Add(new ChatMessageVm(ChatMessageVm.RoleAssistant,
                $"✓ Wysłano do akt kontraktu ({folder.Path}): {string.Join(", ", plan.Paths.Select(Path.GetFileName))}",
                DateTime.Now));
        }
        catch (ApiException ex)
        {
            Messages.Add(ChatMessageVm.Error(ex.Message));
        }
        finally
        {
            Busy = false;
            // The confirmation or error message becomes part of the thread. Errors are still left
            // out when saving.
            SaveHistory(contract.Id);
        }
    }

    [RelayCommand]
    private void CancelUpload() => UploadPlan = null;

    [RelayCommand]
    private void OpenPanel() =>
        Process.Start(new ProcessStartInfo(_api.ServerUrl) { UseShellExecute = true });

    [RelayCommand]
    private Task LogoutAsync() => _onLogout();

    private static void OnUi(Action action)
    {
        var dispatcher = System.Windows.Application.Current?.Dispatcher;
        // The action runs inline when already on the UI thread, or when no application is present.
        // Otherwise Invoke blocks the calling background thread until the UI has run it.
        if (dispatcher is null || dispatcher.CheckAccess()) action();
        else dispatcher.Invoke(action);
    }
}
