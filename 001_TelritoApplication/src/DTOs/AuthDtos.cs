namespace Telrito.Application.DTOs;

public class LoginStartRequest
{
    public string Email { get; set; } = string.Empty;
}

/// <summary>
/// Mode: "code" (kod wysłany e-mailem)
/// lub "password" (logowanie hasłem, bez wysyłki).
/// </summary>
public class LoginStartResult
{
    /// <summary>
    /// Success defaults to true and Mode to "password", so a freshly built result means password
    /// sign-in with no code sent unless the caller sets otherwise.
    /// </summary>
    public bool Success { get; set; } = true;
    /// <summary>
    /// Zero when no wait applies; otherwise the number of seconds the client should wait before
    /// asking for another code.
    /// </summary>
    public int CooldownSeconds { get; set; }
    public string Mode { get; set; } = "password";
    public string? Error { get; set; }
}

public class RefreshRequest
{
    public string RefreshToken { get; set; } = string.Empty;
}

public class LogoutRequest
{
    public string RefreshToken { get; set; } = string.Empty;
}

public class SetPasswordRequest
{
    public string NewPassword { get; set; } = string.Empty;
}

public class ForgotPasswordRequest
{
    public string Email { get; set; } = string.Empty;
}

public class CompleteProfileRequest
{
    public string Nip { get; set; } = string.Empty;
    public string PhoneNumber { get; set; } = string.Empty;
    public string? JobTitle { get; set; }
    public string? CompanyName { get; set; }
}

public class UserDto
{
    public Guid Id { get; set; }
    public string Email { get; set; } = string.Empty;
    public string FullName { get; set; } = string.Empty;
    public string? PhoneNumber { get; set; }
    public string? JobTitle { get; set; }
    public Guid? CompanyId { get; set; }
    public string? CompanyName { get; set; }
    /// <summary>Źródło nazwy firmy.</summary>
    public string? CompanySource { get; set; }
    /// <summary>Nazwa firmy jest tymczasowym wypełniaczem.</summary>
    public bool CompanyNameIsPlaceholder { get; set; }
    /// <summary>
    /// Defaults to true, so a user object that never sets this field is treated as already having a
    /// password.
    /// </summary>
    public bool HasPassword { get; set; } = true;
    public bool ProfileComplete { get; set; }
    /// <summary>Czy profil operatora umożliwia wysyłkę zewnętrznych wiadomości — sygnał dla UI, nie limit.</summary>
    public bool CanSendExternalMail { get; set; }
    public bool GuestOnly { get; set; }
    public string Role { get; set; } = string.Empty;
    /// <summary>
    /// String defaults are sent as they are whenever the stored preference is unset, so they must
    /// stay valid values for whatever consumes them.
    /// </summary>
    public string DigestMode { get; set; } = "PerKontrakt";
    public string DelegatedDigestMode { get; set; } = "Daily";
    public DateOnly? DigestMutedUntil { get; set; }
    public string EvidencePackFormat { get; set; } = "Both";
    /// <summary>Domyślne i ostatnio użyte ustawienia tonu; null = nie wybrano.</summary>
    public int? DefaultFormality { get; set; }
    public int? DefaultFirmness { get; set; }
    public int? LastFormality { get; set; }
    public int? LastFirmness { get; set; }
}

public class PreferencesRequest
{
    public string? EvidencePackFormat { get; set; }
    public int? DefaultFormality { get; set; }
    public int? DefaultFirmness { get; set; }
    /// <summary>
    /// Nulls in this request mean "leave unchanged"; the Clear flags are the only way to reset the
    /// tone defaults or the digest mute to none.
    /// </summary>
    public bool ClearToneDefaults { get; set; }
    /// <summary>Wyciszenie porannego przeglądu do daty włącznie ("YYYY-MM-DD"); null = bez wyciszenia.</summary>
    public string? DigestMutedUntil { get; set; }
    public bool ClearDigestMute { get; set; }
    public string? DigestMode { get; set; }
    public string? DelegatedDigestMode { get; set; }
}

/// <summary>
/// Outcome of sign-in and account operations. LoginMode is "code" or "password", as
/// LoginStartResult.Mode; RequiresConfirmation is set while the e-mail is not confirmed yet.
/// </summary>
public class AuthResult
{
    public bool Success { get; set; }
    public string? Token { get; set; }
    public string? RefreshToken { get; set; }
    public UserDto? User { get; set; }
    public string? Error { get; set; }
    public string? LoginMode { get; set; }
    public bool RequiresConfirmation { get; set; }
}

/// <summary>Logowanie hasłem; DeviceName to nazwa logującego się urządzenia.</summary>
public class LoginRequest
{
    public string Email { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public string DeviceName { get; set; } = string.Empty;
}

/// <summary>Dokończenie logowania kodem wysłanym e-mailem.</summary>
public class LoginCodeRequest
{
    public string Email { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public string DeviceName { get; set; } = string.Empty;
}

/// <summary>Dane do założenia konta.</summary>
public class RegisterRequest
{
}

/// <summary>Dane potwierdzające adres e-mail.</summary>
public class ConfirmEmailRequest
{
}

/// <summary>Dane kończące reset hasła.</summary>
public class ResetPasswordRequest
{
}

/// <summary>Zmiana hasła zidentyfikowanego użytkownika.</summary>
public class ChangePasswordRequest
{
}
