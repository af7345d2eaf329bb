/*
 * Declares account operations: registration, password login, code login, email confirmation,
 * password reset, token refresh, per-device logout, preferences, profile completion and company
 * lookup by tax number (NIP). Most methods return AuthResult, so success and failure share one
 * result type. Code login runs in steps: LoginStartAsync starts it, SendLoginCodeAsync may resend
 * the code, and LoginWithCodeAsync completes it.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface IAuthService
{
    Task<AuthResult> RegisterAsync(RegisterRequest request, CancellationToken ct = default);
    Task<AuthResult> LoginAsync(LoginRequest request, CancellationToken ct = default);

    /// <summary>Krok 1 logowania po adresie e-mail.</summary>
    Task<LoginStartResult> LoginStartAsync(string email, CancellationToken ct = default);

    /// <summary>Wysyła (ponownie) kod logowania.</summary>
    Task<LoginStartResult> SendLoginCodeAsync(string email, CancellationToken ct = default);

    Task<AuthResult> LoginWithCodeAsync(LoginCodeRequest request, CancellationToken ct = default);
    /// <summary>
    /// Takes a user id, like ChangePasswordAsync and CompleteProfileAsync, so it acts on an account
    /// already identified by the caller. The methods that take only an email or a request act
    /// without one.
    /// </summary>
    Task<AuthResult> SetPasswordAsync(Guid userId, SetPasswordRequest request, CancellationToken ct = default);
    Task<AuthResult> ConfirmEmailAsync(ConfirmEmailRequest request, CancellationToken ct = default);
    Task<AuthResult> ResendConfirmationAsync(string email, CancellationToken ct = default);
    Task<AuthResult> RequestPasswordResetAsync(string email, CancellationToken ct = default);
    Task<AuthResult> ResetPasswordAsync(ResetPasswordRequest request, CancellationToken ct = default);
    /// <summary>
    /// Refresh and device logout are driven entirely by their request DTOs and take no user id.
    /// </summary>
    Task<AuthResult> RefreshAsync(RefreshRequest request, CancellationToken ct = default);
    Task<AuthResult> LogoutDeviceAsync(LogoutRequest request, CancellationToken ct = default);

    Task<UserDto> GetMeAsync(Guid userId, CancellationToken ct = default);

    /// <summary>Zapisuje preferencje użytkownika.</summary>
    Task<AuthResult> SavePreferencesAsync(Guid userId, PreferencesRequest request, CancellationToken ct = default);

    Task<AuthResult> ChangePasswordAsync(Guid userId, ChangePasswordRequest request, CancellationToken ct = default);

    /// <summary>Uzupełnienie danych konta po logowaniu zewnętrznym.</summary>
    Task<AuthResult> CompleteProfileAsync(Guid userId, CompleteProfileRequest request, CancellationToken ct = default);

    /// <summary>„Podpowiedz dane firmy” po NIP.</summary>
    Task<RegonCompanyData> LookupCompanyAsync(string nip, CancellationToken ct = default);
}
