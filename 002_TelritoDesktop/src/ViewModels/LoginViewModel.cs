/*
 * Drives a two-step desktop sign-in. The e-mail is checked with the server first, and its answer
 * chooses either a password step or an e-mail code step; SubmitCommand then dispatches on Step to
 * the matching call. Each server call runs inside RunAsync, which sets Busy and Status around it
 * and turns ApiException into Error, and Busy disables both commands while a call runs. A
 * one-second DispatcherTimer counts CooldownSeconds down to gate resending the code. On success,
 * FinishAsync clears the inputs, stops the timer and awaits the constructor's callback.
 */
using System.Diagnostics;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Telrito.Application.DTOs;
using Telrito.Desktop.Api;

namespace Telrito.Desktop.ViewModels;

/// <summary>
/// State of the sign-in screen: e-mail -> password | e-mail code.
/// </summary>
public partial class LoginViewModel : ObservableObject
{
    public const string StepEmail = "email";
    public const string StepPassword = "password";
    public const string StepCode = "code";

    private readonly ApiClient _api;
    private readonly SessionStore _store;
    private readonly Func<Task> _onLoggedIn;

    /// <summary>
    /// Runs only while CooldownSeconds is above zero. StartCooldown and the Tick handler start and
    /// stop it to keep that rule.
    /// </summary>
    private readonly DispatcherTimer _cooldownTimer = new() { Interval = TimeSpan.FromSeconds(1) };

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SubmitCommand))]
    private string email;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SubmitCommand))]
    private string password = "";

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SubmitCommand))]
    private string code = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SubmitText))]
    [NotifyPropertyChangedFor(nameof(IsEmailStep))]
    [NotifyCanExecuteChangedFor(nameof(SubmitCommand))]
    private string step = StepEmail;

    [ObservableProperty] private string serverUrl;
    [ObservableProperty] private string? error;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SubmitCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResendCodeCommand))]
    private bool busy;

    [ObservableProperty] private string? status;
    [ObservableProperty] private bool showServer;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ResendText))]
    [NotifyCanExecuteChangedFor(nameof(ResendCodeCommand))]
    private int cooldownSeconds;

    public string SubmitText => Step == StepEmail ? "Dalej" : "Zaloguj się";
    public bool IsEmailStep => Step == StepEmail;

    public string ResendText => CooldownSeconds > 0
        ? $"Wyślij kod ponownie za {CooldownSeconds} s"
        : "Wyślij kod ponownie";

    public LoginViewModel(ApiClient api, SessionStore store, Func<Task> onLoggedIn)
    {
        _api = api;
        _store = store;
        _onLoggedIn = onLoggedIn;

        // A missing last e-mail becomes empty rather than null, so the Trim calls in CanSubmit and
        // in the API calls are safe.
        email = store.Settings.LastEmail ?? "";
        serverUrl = store.Settings.ServerUrl;
        // With no server address known yet, the field starts open; "Serwer" still toggles it.
        showServer = serverUrl.Length == 0;

        _cooldownTimer.Tick += (_, _) =>
        {
            // Decrements before the zero check, so a cooldown of 2 ticks 2 -> 1 -> 0 and stops on
            // the second tick. A tick arriving at 0 just stops the timer.
            if (CooldownSeconds > 0) CooldownSeconds--;
            if (CooldownSeconds == 0) _cooldownTimer.Stop();
        };
    }

    /// <summary>
    /// The e-mail step needs only a non-blank e-mail. The password is not trimmed, so a password of
    /// spaces counts, while the code must have non-blank text.
    /// </summary>
    private bool CanSubmit() => !Busy && Email.Trim().Length > 0 && Step switch
    {
        StepPassword => Password.Length > 0,
        StepCode => Code.Trim().Length > 0,
        _ => true,
    };

    /// <summary>Advances the current step: check the e-mail, then sign in.</summary>
    [RelayCommand(CanExecute = nameof(CanSubmit))]
    private Task SubmitAsync() => Step switch
    {
        StepPassword => LoginWithPasswordAsync(),
        StepCode => LoginWithCodeAsync(),
        _ => StartAsync(),
    };

    private Task StartAsync() => RunAsync("Sprawdzam adres…", async () =>
    {
        var result = await _api.LoginStartAsync(ServerUrl, Email.Trim());
        if (!result.Success)
        {
            Error = result.Error ?? "Nie udało się rozpocząć logowania.";
            return;
        }

        // Any mode other than Code, including an unknown one, leads to the password step.
        if (result.Mode == LoginModes.Code)
            EnterCodeStep(result.CooldownSeconds);
        else
            Step = StepPassword;
    });

    private Task LoginWithPasswordAsync() => RunAsync("Logowanie…", async () =>
    {
        var result = await _api.LoginAsync(ServerUrl, Email.Trim(), Password);
        if (await FinishAsync(result)) return;

        // When a password login fails for an account that uses codes, the flow is restarted to
        // reach the code step. If that restart does not return Code mode, the error below is shown
        // instead.
        if (result.LoginMode == LoginModes.Code)
        {
            var start = await _api.LoginStartAsync(ServerUrl, Email.Trim());
            if (start.Success && start.Mode == LoginModes.Code)
            {
                EnterCodeStep(start.CooldownSeconds);
                return;
            }
        }

        // An unconfirmed address gets a fixed hint, which OpenPanel helps act on. Otherwise the
        // server's error is shown, or a generic message.
        Error = result.RequiresConfirmation
            ? "Adres e-mail nie jest potwierdzony - dokończ potwierdzenie w panelu w przeglądarce."
            : result.Error ?? "Nie udało się zalogować.";
    });

    private Task LoginWithCodeAsync() => RunAsync("Sprawdzam kod…", async () =>
    {
        var result = await _api.LoginWithCodeAsync(Email.Trim(), Code.Trim());
        if (await FinishAsync(result)) return;

        Error = result.Error ?? "Kod się nie zgadza.";
    });

    /// <summary>Success: clear the inputs and hand over to the logged-in callback.</summary>
    private async Task<bool> FinishAsync(AuthResult result)
    {
        // On failure, nothing is cleared and the caller sets Error itself.
        if (!result.Success) return false;
        Password = "";
        Code = "";
        _cooldownTimer.Stop();
        await _onLoggedIn();
        return true;
    }

    private void EnterCodeStep(int cooldown)
    {
        Step = StepCode;
        Code = "";
        Error = null;
        // A zero or negative cooldown from the server becomes 120 seconds, so resend is never
        // available right after entering the code step.
        StartCooldown(cooldown > 0 ? cooldown : 120);
    }

    private bool CanResend() => !Busy && CooldownSeconds == 0;

    [RelayCommand(CanExecute = nameof(CanResend))]
    private Task ResendCodeAsync() => RunAsync("Wysyłam kod…", async () =>
    {
        var result = await _api.ResendLoginCodeAsync(Email.Trim());
        if (!result.Success)
            Error = result.Error ?? "Nie udało się wysłać kodu.";
        // The cooldown is restarted even after a failed resend. A zero or negative value stops the
        // timer and re-enables resend at once.
        StartCooldown(result.CooldownSeconds);
    });

    private void StartCooldown(int seconds)
    {
        // Negative input is clamped, so -5 gives 0 and stops the timer.
        CooldownSeconds = Math.Max(0, seconds);
        if (CooldownSeconds > 0)
            _cooldownTimer.Start();
        else
            _cooldownTimer.Stop();
    }

    [RelayCommand]
    private void ChangeEmail()
    {
        Step = StepEmail;
        Password = "";
        Code = "";
        Error = null;
        // Passing zero stops the timer and resets the countdown for the next code step.
        StartCooldown(0);
    }

    private async Task RunAsync(string status, Func<Task> action)
    {
        Busy = true;
        // Clearing Error before the call removes a stale message from an earlier attempt.
        Error = null;
        Status = status;
        try
        {
            await action();
        }
        catch (ApiException ex)
        {
            // Only ApiException becomes a message. Other exceptions propagate, though finally
            // still clears Busy and Status first.
            Error = ex.Message;
        }
        finally
        {
            Busy = false;
            Status = null;
        }
    }

    /// <summary>Opens the server's panel in the browser - for confirming an unconfirmed address.</summary>
    [RelayCommand]
    private void OpenPanel()
    {
        var host = SessionStore.NormalizeServerUrl(ServerUrl);
        // An address that normalizes to empty leaves nothing to open, so the command does nothing.
        if (host.Length == 0) return;

        // UseShellExecute lets the system's default handler, normally the browser, open the URL.
        Process.Start(new ProcessStartInfo(host) { UseShellExecute = true });
    }

    [RelayCommand]
    private void ToggleServer() => ShowServer = !ShowServer;
}
