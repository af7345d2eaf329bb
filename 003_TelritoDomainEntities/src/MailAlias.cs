/*
 * Describes inbound mail addresses, each identified by a token and a kind and revoked by a
 * timestamp, together with the kind vocabulary that maps each kind to a one-letter prefix.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Adres modułu poczty (token w części lokalnej). Wycofanie ustawia
/// RevokedAt - adres przestaje przyjmować pocztę.
/// </summary>
public class MailAlias
{
    public Guid Id { get; set; }
    public string Token { get; set; } = string.Empty;
    /// <summary>Słownik <see cref="MailAliasKinds"/>.</summary>
    public string Kind { get; set; } = MailAliasKinds.Contract;
    public Guid? ContractId { get; set; }
    public Guid? UserId { get; set; }
    public Guid? TargetId { get; set; }
    public string? LocalPart { get; set; }
    public bool IsPrimary { get; set; } = true;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? RevokedAt { get; set; }

    /// <summary>
    /// Revocation alone decides activity: an alias is active exactly while RevokedAt is null,
    /// regardless of IsPrimary.
    /// </summary>
    public bool IsActive => RevokedAt is null;
}

public static class MailAliasKinds
{
    public const string Contract = "Contract";
    public const string Thread = "Thread";
    public const string Reminder = "Reminder";
    public const string Supplier = "Supplier";

    public static bool IsValid(string? value) =>
        value == Contract || value == Thread || value == Reminder || value == Supplier;

    /// <summary>
    /// Any unmatched value, including Supplier, null or an invalid string, gets "s"; for example,
    /// Prefix("Thread") is "w" and Prefix(null) is "s".
    /// </summary>
    public static string Prefix(string? kind) => kind switch
    {
        Contract => "k",
        Thread => "w",
        Reminder => "r",
        _ => "s",
    };
}
