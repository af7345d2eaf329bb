/*
 * Backs the files tab for one contract. SetContract resets the search and reloads the folder tree,
 * and selecting the first folder then starts the file list load through OnSelectedFolderChanged.
 * The file list comes either from a search across the whole contract or from the selected folder,
 * and the search, clear, refresh and upload commands all go through LoadFilesAsync. Each load
 * takes a ticket from a counter, so a slower, older response is dropped instead of overwriting
 * newer results. Both load paths share Loading and Notice.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Telrito.Application.DTOs;
using Telrito.Desktop.Api;
using Microsoft.Win32;

namespace Telrito.Desktop.ViewModels;

/// <summary>
/// Zakładka "Pliki": drzewo katalogów, wyszukiwarka (w całym
/// kontrakcie lub w zaznaczonym katalogu), pliki od razu.
/// </summary>
public partial class FilesViewModel(ApiClient api) : ObservableObject
{
    private readonly ApiClient _api = api;
    private Guid? _contractId;
    // Numer ostatniego wczytywania drzewa i listy plików - spóźniona odpowiedź starszego jest pomijana.
    private int _treeLoad, _filesLoad;

    public ObservableCollection<FolderNodeDto> Folders { get; } = [];
    public ObservableCollection<FileRowVm> Files { get; } = [];

    [ObservableProperty] private string search = "";
    [ObservableProperty] private FolderNodeDto? selectedFolder;
    [ObservableProperty] private bool loading;
    [ObservableProperty] private string? notice;

    public void SetContract(Guid? contractId)
    {
        // Setting the same contract again, including null to null, does nothing, so the current
        // tree and search stay as they are.
        if (_contractId == contractId) return;
        _contractId = contractId;
        // The search is cleared first because OnSelectedFolderChanged loads files only when there
        // is no search text; otherwise the new tree's first folder would list nothing.
        Search = "";
        _ = LoadFoldersAsync();
    }

    private async Task LoadFoldersAsync()
    {
        Folders.Clear();
        Files.Clear();
        // The ticket is taken even when no contract is set, so clearing the contract also makes
        // any tree request still in flight stale.
        var ticket = ++_treeLoad;
        if (_contractId is not { } contractId) return;
        Loading = true;
        try
        {
            var tree = await _api.GetFilesTreeAsync(contractId);
            // A newer tree load has started during the await, so this result belongs to an older
            // contract and is dropped.
            if (ticket != _treeLoad) return;
            // Sorted by path without regard to case, so "a" comes before "B".
            foreach (var folder in tree.OrderBy(f => f.Path, StringComparer.OrdinalIgnoreCase))
                Folders.Add(folder);
            Notice = Folders.Count == 0
                ? "Kontrakt nie ma jeszcze drzewa katalogów - załóż je w panelu (Pliki projektu)."
                : null;
            // Zaznaczenie wyzwala wczytanie plików (OnSelectedFolderChanged).
            SelectedFolder = Folders.FirstOrDefault();
        }
        catch (ApiException ex) { if (ticket == _treeLoad) Notice = ex.Message; }
        finally { if (ticket == _treeLoad) Loading = false; }
    }

    private async Task LoadFilesAsync()
    {
        if (_contractId is not { } contractId) return;
        // Only file loads bump this counter; a tree reload does not, which is why the contract is
        // checked again after the await.
        var ticket = ++_filesLoad;
        Loading = true;
        try
        {
            // Text that is only whitespace counts as no search and falls back to the folder
            // listing.
            var searching = Search.Trim().Length > 0;
            // The search text is escaped for the URL, so "a b" becomes search=a%20b.
            var query = searching
                ? "search=" + Uri.EscapeDataString(Search.Trim())
                : $"folderId={SelectedFolder?.Id}";
            var listing = await _api.GetJsonAsync<FolderListingDto>(
                $"/api/projects/{contractId}/files?{query}");
            // A contract switch does not change _filesLoad, so a response for the previous
            // contract could still hold the newest ticket; the contract check drops it.
            if (ticket != _filesLoad || contractId != _contractId) return;
            Files.Clear();
            foreach (var f in listing.Files) Files.Add(new FileRowVm(f, searching));
            Notice = Files.Count == 0 ? (searching ? "Nic nie znaleziono." : "Ten katalog jest pusty.") : null;
        }
        catch (ApiException ex) { if (ticket == _filesLoad) Notice = ex.Message; }
        finally { if (ticket == _filesLoad) Loading = false; }
    }

    partial void OnSelectedFolderChanged(FolderNodeDto? value)
    {
        // While a search is active, picking a folder does not reload, so the search results stay
        // on screen; a null selection after the tree is cleared is skipped too.
        if (value is not null && Search.Trim().Length == 0) _ = LoadFilesAsync();
    }

    [RelayCommand] private Task SearchNowAsync() => LoadFilesAsync();

    [RelayCommand]
    private async Task ClearSearchAsync()
    {
        Search = "";
        await LoadFilesAsync();
    }

    [RelayCommand] private Task RefreshAsync() => LoadFilesAsync();

    [RelayCommand]
    private async Task UploadHereAsync()
    {
        if (_contractId is not { } contractId || SelectedFolder is not { } folder) return;
        var dlg = new OpenFileDialog { Multiselect = true, Title = $"Wgraj do: {folder.Path}" };
        if (dlg.ShowDialog() != true) return;
        Loading = true;
        try
        {
            await _api.UploadProjectFilesAsync(contractId, folder.Id, dlg.FileNames);
            await LoadFilesAsync();   // reload ustawia Loading=false w finally
        }
        catch (ApiException ex)
        {
            Notice = ex.Message;
            // Loading is reset here only on failure; on success the reload's finally clears it.
            Loading = false;
        }
    }

    [RelayCommand]
    private async Task DownloadAsync(FileRowVm? row)
    {
        if (row is null || _contractId is not { } contractId) return;
        try
        {
            // The download runs before the save dialog so the suggested file name comes from the
            // server; cancelling the dialog discards the content.
            var file = await _api.DownloadProjectFileAsync(contractId, row.Id);
            var dlg = new SaveFileDialog { FileName = file.FileName };
            if (dlg.ShowDialog() != true) return;
            await File.WriteAllBytesAsync(dlg.FileName, file.Content);
        }
        catch (ApiException ex) { Notice = ex.Message; }
    }

    // Pełny widok pliku w panelu WWW.
    [RelayCommand]
    private void OpenInPanel(FileRowVm? row)
    {
        if (row is null || _contractId is not { } contractId) return;
        // UseShellExecute hands the URL to the shell, which opens it in the default browser.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(
            $"{_api.ServerUrl}/Files?contractId={contractId}&fileId={row.Id}") { UseShellExecute = true });
    }
}

/// <summary>Jeden wiersz listy plików.</summary>
public sealed class FileRowVm
{
    private readonly ProjectFileDto _dto;

    public FileRowVm(ProjectFileDto dto, bool fromSearch)
    {
        _dto = dto;
        // The document date is used as it is when set; otherwise the creation time is converted to
        // local time first.
        var when = dto.DocDate?.ToString("dd.MM.yyyy") ?? dto.CreatedAt.ToLocalTime().ToString("dd.MM.yyyy");
        var parts = new List<string> { SizeText(dto.Size), when };
        // The folder path is added only for search results, because rows in a folder listing all
        // come from the selected folder.
        if (fromSearch && dto.FolderPath is { Length: > 0 }) parts.Add(dto.FolderPath);
        Meta = string.Join(" · ", parts);
    }

    public Guid Id => _dto.Id;
    public string Name => _dto.Name;
    public string Meta { get; }

    /// <summary>
    /// Binary units: 1023 gives "1023 B", 1600 gives "2 KB", and 5 MiB gives "5.0 MB" with the
    /// current culture's decimal separator.
    /// </summary>
    private static string SizeText(long bytes) => bytes switch
    {
        < 1024 => $"{bytes} B",
        < 1024 * 1024 => $"{bytes / 1024.0:F0} KB",
        _ => $"{bytes / (1024.0 * 1024):F1} MB",
    };
}
