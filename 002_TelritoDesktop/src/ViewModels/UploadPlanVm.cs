/*
 * Holds the input of an upload dialog: the chosen file paths, the folder choices with the first
 * one preselected, and a one-line summary of the files.
 */
using Telrito.Application.DTOs;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Telrito.Desktop.ViewModels;

/// <summary>Dialog wgrania plików: pliki + katalog docelowy.</summary>
public partial class UploadPlanVm : ObservableObject
{
    public IReadOnlyList<string> Paths { get; }
    public IReadOnlyList<FolderNodeDto> Folders { get; }
    public string FilesText { get; }

    [ObservableProperty] private FolderNodeDto? selectedFolder;

    public UploadPlanVm(IReadOnlyList<string> paths, IReadOnlyList<FolderNodeDto> folders)
    {
        Paths = paths;
        Folders = folders;
        SelectedFolder = folders.FirstOrDefault();
        // One file shows just its name; more files list up to four names and then an ellipsis, so
        // six files give "6 plików: a, b, c, d…".
        FilesText = paths.Count == 1
            ? Path.GetFileName(paths[0])
            : $"{paths.Count} plików: {string.Join(", ", paths.Take(4).Select(Path.GetFileName))}{(paths.Count > 4 ? "…" : "")}";
    }
}
