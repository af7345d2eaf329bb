/*
 * A first-run dialog that saves the autostart choice, marks the welcome as shown and applies
 * autostart immediately.
 */
using System.Windows;
using Telrito.Desktop.Api;

namespace Telrito.Desktop;

public partial class WelcomeWindow : Window
{
    private readonly SessionStore _store;

    public WelcomeWindow(SessionStore store)
    {
        _store = store;
        InitializeComponent();
        // On first run (WelcomeShown false) the box starts checked whatever AutoStart holds;
        // afterwards it mirrors the saved value.
        AutostartBox.IsChecked = store.Settings.AutoStart || !store.Settings.WelcomeShown;
    }

    private void Start_Click(object sender, RoutedEventArgs e)
    {
        _store.Settings.AutoStart = AutostartBox.IsChecked == true;
        _store.Settings.WelcomeShown = true;
        _store.SaveSettings();
        AutostartService.Apply(_store.Settings.AutoStart);
        DialogResult = true;
        Close();
    }
}
