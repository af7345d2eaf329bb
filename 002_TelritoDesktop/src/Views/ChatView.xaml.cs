using System.Collections.Specialized;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls;
using Telrito.Desktop.ViewModels;
using DataFormats = System.Windows.DataFormats;
using DragEventArgs = System.Windows.DragEventArgs;
using DragDropEffects = System.Windows.DragDropEffects;
using MessageBox = System.Windows.MessageBox;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace Telrito.Desktop.Views;

public partial class ChatView : System.Windows.Controls.UserControl
{
    public ChatView()
    {
        InitializeComponent();
        DataContextChanged += OnDataContextChanged;
        Loaded += (_, _) => InputBoxControl.Focus();
        // Registered on the view so clicks from links inside any message bubble up to one handler,
        // since the links themselves carry no command.
        AddHandler(Hyperlink.ClickEvent, new RoutedEventHandler(OnReferenceClick));
        PreviewKeyDown += (_, e) =>
        {
            // Esc closes only one layer per press, the source popup before the threads panel; when
            // nothing is open the key is left unhandled.
            if (e.Key != Key.Escape || DataContext is not ChatViewModel vm) return;
            // Popup źródła nad tłem czatu: Esc zamyka wierzchnią warstwę.
            if (vm.PopupSource != null)
            {
                vm.ClosePopupCommand.Execute(null);
                e.Handled = true;
                return;
            }

            if (vm.ThreadsOpen)
            {
                vm.CloseThreadsCommand.Execute(null);
                e.Handled = true;
            }
        };
    }

    private void PopupBackdrop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (DataContext is ChatViewModel vm)
        {
            vm.ClosePopupCommand.Execute(null);
        }
    }

    private void PopupContent_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Kliknięcie w samo okno popupu nie zamyka popupu.
        e.Handled = true;
    }

    /// <summary>
    /// Kółko myszy nad tekstem odpowiedzi (RichTextBox) przewija listę wiadomości:
    /// zdarzenie jest przekazywane do <c>Scroll</c>.
    /// </summary>
    private void Text_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
        // Stops the forwarded event from being forwarded again when it passes back through a text
        // element.
        if (e.Handled) return;
        e.Handled = true;
        // A fresh event is raised on Scroll because the RichTextBox would otherwise take the wheel
        // itself and the message list would not move.
        var forwarded = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
        {
            RoutedEvent = MouseWheelEvent,
            Source = sender
        };
        Scroll.RaiseEvent(forwarded);
    }

    /// <summary>
    /// Menu kontekstowe "Kopiuj wiadomość" — kopiuje pełny tekst wiadomości
    /// do schowka. Wiadomość odczytywana z <c>PlacementTarget.DataContext</c>.
    /// </summary>
    private void CopyMessage_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not System.Windows.Controls.MenuItem item ||
            item.Parent is not System.Windows.Controls.ContextMenu menu ||
            menu.PlacementTarget is not System.Windows.FrameworkElement target ||
            target.DataContext is not ChatMessageVm vm) return;
        // Clipboard access can fail when another process holds it, so the copy is dropped silently
        // instead of crashing the view.
        try { System.Windows.Clipboard.SetText(vm.Text); }
        catch { /* ignoruj nieudane ustawienie schowka */ }
    }

    private void ThreadsBackdrop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (DataContext is ChatViewModel vm)
        {
            vm.CloseThreadsCommand.Execute(null);
        }
    }

    private void OnReferenceClick(object sender, RoutedEventArgs e)
    {
        // Hyperlink wewnątrz RichTextBox/TextBlock; zdarzenie Click bąbelkuje do widoku.
        // Linki bez źródła w Tag są pomijane.
        if (e.OriginalSource is Hyperlink { Tag: ChatSourceVm source } &&
            DataContext is ChatViewModel vm)
        {
            vm.ShowSource(source);
            e.Handled = true;
        }
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Unsubscribing from the previous view model keeps it from scrolling this view and from
        // being held alive by these handlers.
        if (e.OldValue is ChatViewModel old)
        {
            old.Messages.CollectionChanged -= OnMessagesChanged;
            old.ScrollRequested -= OnScrollRequested;
        }

        if (e.NewValue is ChatViewModel vm)
        {
            vm.Messages.CollectionChanged += OnMessagesChanged;
            vm.ScrollRequested += OnScrollRequested;
            // Scrolls to the newest message right away when a conversation is attached.
            Scroll.ScrollToEnd();
        }
    }

    /// <summary>
    /// Strumieniowanie zmienia istniejącą wiadomość (bez zmiany kolekcji), więc
    /// ViewModel prosi o przewinięcie listy na dół po layoucie.
    /// </summary>
    private void OnScrollRequested()
    {
        // Deferred so the scroll happens after the grown message has been measured, not at the old
        // bottom.
        Dispatcher.BeginInvoke(new Action(Scroll.ScrollToEnd));
    }

    private void OnMessagesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Dispatch after the visual tree has laid out the freshly added item, otherwise
        // ScrollToEnd() lands at the pre-add bottom when a user asks a question
        // and the assistant reply streams into view.
        Dispatcher.BeginInvoke(new Action(Scroll.ScrollToEnd));
    }

    private void OnFileDragOver(object sender, DragEventArgs e)
    {
        var hasFile = e.Data.GetDataPresent(DataFormats.FileDrop);
        // Only file drops are accepted; any other payload shows the no-drop cursor and hides the
        // hint.
        e.Effects = hasFile ? DragDropEffects.Copy : DragDropEffects.None;
        DropHint.Visibility = hasFile ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        e.Handled = true;
    }

    private void OnFileDragLeave(object sender, DragEventArgs e)
    {
        DropHint.Visibility = System.Windows.Visibility.Collapsed;
    }

    private void OnFileDrop(object sender, DragEventArgs e)
    {
        DropHint.Visibility = System.Windows.Visibility.Collapsed;
        if (DataContext is not ChatViewModel vm) return;

        if (e.Data.GetData(DataFormats.FileDrop) is not string[] paths || paths.Length == 0) return;

        // Started without awaiting so the drop handler returns at once; any failure must be dealt
        // with inside the view model.
        _ = vm.BeginUploadAsync(paths);
        e.Handled = true;
    }
}
