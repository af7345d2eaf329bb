namespace Telrito.Domain.Entities;

/// <summary>
/// Portfel żetonów AI — jeden na użytkownika. Historię operacji trzyma TokenLedgerEntry.
/// TotalGranted/TotalPurchased/TotalUsed to sumy z całego czasu istnienia portfela.
/// </summary>
public class TokenWallet
{
    /// <summary>
    /// Unlike CreatedAt, Id has no default, so it must be assigned before the wallet is saved.
    /// </summary>
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public User User { get; set; } = null!;
    /// <summary>Saldo żetonów.</summary>
    public long Balance { get; set; }
    /// <summary>Suma przyznanych.</summary>
    public long TotalGranted { get; set; }
    /// <summary>Suma zakupionych.</summary>
    public long TotalPurchased { get; set; }
    /// <summary>Suma zużytych.</summary>
    public long TotalUsed { get; set; }
    /// <summary>Próg niskiego salda.</summary>
    public long LowBalanceThreshold { get; set; } = 25_000;
    /// <summary>
    /// Set for wallets that are not limited by Balance.
    /// </summary>
    public bool Unlimited { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}
