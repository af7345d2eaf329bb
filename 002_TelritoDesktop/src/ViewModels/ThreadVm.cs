/*
 * Wraps one chat thread for display, building a local-time "dd.MM.yyyy HH:mm · N wiad." line from
 * its update time and message count; IsCurrent is its only changing state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Telrito.Desktop.Api;

namespace Telrito.Desktop.ViewModels;

/// <summary>Wątek na liście czatu.</summary>
public sealed partial class ThreadVm : ObservableObject
{
    [ObservableProperty] private bool isCurrent;

    public Guid Id { get; }
    public string Title { get; }
    public string Meta { get; }

    public ThreadVm(ThreadInfo info)
    {
        Id = info.Id;
        Title = info.Title;
        var when = info.UpdatedUtc.ToLocalTime();
        Meta = $"{when:dd.MM.yyyy HH:mm} · {info.Count} wiad.";
    }
}
