namespace Telrito.Domain.Entities;

/// <summary>
/// Uczestnik budowy i jego uprawnienia. W budowie są równi (klucz NIP = personel firmy),
/// rola = kasowalne nadanie, w sensie uprawnień.
/// </summary>
public class ContractMember
{
    /// <summary>
    /// One user should appear at most once per contract; Role then decides the admin rights.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Guid UserId { get; set; }

    /// <summary>AdministratorKontraktu | Czlonek | Uzytkownik | Podglad.</summary>
    public string Role { get; set; } = "Czlonek";
    /// <summary>
    /// JoinedAt is a UTC default taken when the row is constructed.
    /// </summary>
    public DateTime JoinedAt { get; set; } = DateTime.UtcNow;

    public Contract Contract { get; set; } = null!;
    public User User { get; set; } = null!;
}

public static class ContractRoles
{
    /// <summary>
    /// Role strings are stored verbatim, so renaming a constant orphans existing rows.
    /// </summary>
    public const string Administrator = "AdministratorKontraktu";
    public const string Czlonek = "Czlonek";
    public const string Uzytkownik = "Uzytkownik";
    public const string Podglad = "Podglad";

    /// <summary>AdministratorKontraktu zostaje bez zmian; każda inna wartość (także null) _ Czlonek.</summary>
    public static string Normalize(string? role) =>
        role == Administrator ? Administrator : Czlonek;

    /// <summary>
    /// Only the exact "AdministratorKontraktu" string counts as admin; the check is case-sensitive.
    /// </summary>
    public static bool IsAdmin(string? role) => role == Administrator;
}
