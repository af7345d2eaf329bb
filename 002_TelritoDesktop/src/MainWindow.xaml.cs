/*
 * A borderless popup anchored at the bottom-right of the work area, shown by tray click, toast or
 * a global Ctrl+Alt+B hotkey. The hotkey is registered through user32 on the window's HWND and
 * caught by a message hook. The window hides instead of closing: Escape, the close button and
 * losing focus all hide it unless the pin toggle is checked. The hide time is recorded so a tray
 * click that causes the focus loss doesn't reopen it at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Telrito.Desktop;

public partial class MainWindow : Window
{
    private DateTime _hiddenAt;

    // Ctrl+Alt+B skrót - WPF nie rejestruje globalnych hotkeyów, więc idzie przez user32.
    private const int HotkeyId = 0xB10C;
    private const uint ModControl = 0x0002;
    private const uint ModAlt = 0x0001;
    private const uint ModNoRepeat = 0x4000;
    private const uint VkB = 0x42;
    private const int WmHotkey = 0x0312;
    private HwndSource? _hwndSource;
    private bool _hotkeyRegistered;

    [DllImport("user32.dll")] private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint modifiers, uint vk);
    [DllImport("user32.dll")] private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

    public MainWindow()
    {
        InitializeComponent();
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);
        _hwndSource = PresentationSource.FromVisual(this) as HwndSource;
        _hwndSource?.AddHook(WndProc);
    }

    public void ApplyHotkey(bool enabled)
    {
        // Before the HWND exists there is nothing to register against, so the call is ignored.
        // _hotkeyRegistered tracks the real registration: repeated calls with the same value do
        // nothing, and a failed RegisterHotKey leaves it false so a later call retries.
        if (_hwndSource == null) return;
        if (enabled && !_hotkeyRegistered)
        {
            // ModNoRepeat stops held keys from sending repeated WM_HOTKEY messages.
            _hotkeyRegistered = RegisterHotKey(_hwndSource.Handle, HotkeyId,
                ModControl | ModAlt | ModNoRepeat, VkB);
        }
        else if (!enabled && _hotkeyRegistered)
        {
            UnregisterHotKey(_hwndSource.Handle, HotkeyId);
            _hotkeyRegistered = false;
        }
    }

    private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        if (msg == WmHotkey && wParam.ToInt32() == HotkeyId)
        {
            ShowNearTray();
            handled = true;
        }
        return IntPtr.Zero;
    }

    public void ShowNearTray()
    {
        var area = SystemParameters.WorkArea;
        // A 1920x1040 work area and a 400x600 window give Left 1518 and Top 438, which is 2 pixels
        // in from the corner.
        Left = area.Right - Width - 2;
        Top = area.Bottom - Height - 2;
        Show();
        Activate();
    }

    public void Toggle()
    {
        // Clicking the tray icon while the window is open first deactivates the window, which
        // hides it. The 300 ms gap keeps that same click from reopening it.
        if (IsVisible) HideToTray();
        else if ((DateTime.UtcNow - _hiddenAt).TotalMilliseconds > 300) ShowNearTray();
    }

    private void HideToTray()
    {
        _hiddenAt = DateTime.UtcNow;
        Hide();
    }

    // Paleta jak popup: zniknie, jak tylko ktoś kliknie co innego. Przypięcie
    // (pinezka) zostawia ją widoczną.
    protected override void OnDeactivated(EventArgs e)
    {
        base.OnDeactivated(e);
        if (PinToggle.IsChecked != true) HideToTray();
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        if (e.Key == Key.Escape) HideToTray();
    }

    // Bez ramki okna, więc przeciąganie trzeba samo uruchomić na pasku tytułu.
    private void Chrome_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ButtonState == MouseButtonState.Pressed) DragMove();
    }

    private void Close_Click(object sender, RoutedEventArgs e) => HideToTray();
}
