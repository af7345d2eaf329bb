/*
 * Connects the login view to its LoginViewModel. Each change in the password box is copied to the
 * model. The model's property notifications move keyboard focus to the field for the current step,
 * and they clear the box when the model's password is emptied.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telrito.Desktop.ViewModels;

namespace Telrito.Desktop.Views;

public partial class LoginView : System.Windows.Controls.UserControl
{
    public LoginView()
    {
        InitializeComponent();
        // The model subscription is swapped whenever the DataContext changes.
        DataContextChanged += OnDataContextChanged;
    }

    private void PasswordInput_PasswordChanged(object sender, RoutedEventArgs e)
    {
        if (DataContext is LoginViewModel vm)
        {
            // This runs on every change to the box, so vm.Password always holds the current text.
            vm.Password = PasswordInput.Password;
        }
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.OldValue is LoginViewModel oldVm)
        {
            // Unsubscribing stops a replaced model from driving this view's focus.
            oldVm.PropertyChanged -= OnViewModelChanged;
        }

        if (e.NewValue is LoginViewModel vm)
        {
            vm.PropertyChanged += OnViewModelChanged;
        }
    }

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not LoginViewModel vm)
        {
            return;
        }

        if (e.PropertyName == nameof(LoginViewModel.Step))
        {
            // BeginInvoke defers focusing until the current notification has finished. vm.Step is
            // read when the queued action runs, not when it is queued.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                switch (vm.Step)
                {
                    case LoginViewModel.StepPassword:
                        PasswordInput.Focus();
                        break;
                    case LoginViewModel.StepCode:
                        CodeInput.Focus();
                        break;
                    // Any other step falls back to the e-mail field.
                    default:
                        EmailInput.Focus();
                        break;
                }
            }));
        }
        else if (e.PropertyName == nameof(LoginViewModel.Password) &&
                 vm.Password.Length == 0 && PasswordInput.Password.Length > 0)
        {
            // Wylogowanie: wyczyść widget hasła (PasswordBox nie ma bindingu hasła,
            // więc wymagany ręczny clear).
            PasswordInput.Clear();
        }
    }
}
