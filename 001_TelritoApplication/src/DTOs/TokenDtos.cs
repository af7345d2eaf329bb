/*
 * Shapes for the token wallet: a user's balance view, usage summaries by operation and by day, a
 * paged ledger, purchase orders and the package choice, plus admin views and requests to grant
 * tokens or set wallet flags. Token amounts are long throughout, while call counts are int. None
 * of the types compute anything, and only the initializer defaults apply.
 */
namespace Telrito.Application.DTOs;

public class TokenWalletDto
{
    /// <summary>
    /// Balance, Overdraft and the totals are stored side by side with the Unlimited, Exhausted and
    /// LowBalance flags; none of the flags is derived from the numbers within this type.
    /// </summary>
    public long Balance { get; set; }
    public long TotalGranted { get; set; }
    public long TotalPurchased { get; set; }
    public long TotalUsed { get; set; }
    public long LowBalanceThreshold { get; set; }
    public bool Unlimited { get; set; }
    public bool Exhausted { get; set; }
    public bool LowBalance { get; set; }
    public long Overdraft { get; set; }
    public long UsedLast30Days { get; set; }
    /// <summary>
    /// State defaults to "ok" when the builder does not set it.
    /// </summary>
    public string State { get; set; } = "ok";
}

public class TokenUsageRowDto
{
    public string Operation { get; set; } = string.Empty;
    public long Tokens { get; set; }
    public int Calls { get; set; }
    public DateTime? LastAt { get; set; }
    /// <summary>
    /// Share is a double stored per row, and nothing here makes the shares of all rows add up to
    /// one whole.
    /// </summary>
    public double Share { get; set; }
}

public class TokenUsageSummaryDto
{
    public int Days { get; set; }
    public long TotalTokens { get; set; }
    public int TotalCalls { get; set; }
    public List<TokenUsageRowDto> Rows { get; set; } = [];
    /// <summary>
    /// Days is a single int, while Days30 is the list of per-day totals; the two are separate
    /// fields.
    /// </summary>
    public List<TokenDayDto> Days30 { get; set; } = [];
}

public class TokenDayDto
{
    public DateOnly Date { get; set; }
    public long Tokens { get; set; }
}

public class TokenLedgerPageDto
{
    public List<TokenLedgerDto> Items { get; set; } = [];
    /// <summary>
    /// Total, Skip and Take describe the page: for example, 45 ledger entries with Take 10 and Skip
    /// 20 means this page holds entries 21 to 30, the third of five pages.
    /// </summary>
    public int Total { get; set; }
    public int Skip { get; set; }
    public int Take { get; set; }
}

public class TokenOrderDto
{
    public Guid Id { get; set; }
    public string Number { get; set; } = string.Empty;
    public string PackageName { get; set; } = string.Empty;
    public long Tokens { get; set; }
    public decimal PriceGross { get; set; }
    /// <summary>
    /// Currency defaults to "PLN" and PriceGross is a decimal, so a price is never held as a
    /// floating-point number.
    /// </summary>
    public string Currency { get; set; } = "PLN";
    public string Status { get; set; } = string.Empty;
    public string PaymentMethod { get; set; } = string.Empty;
    public DateTime CreatedAt { get; set; }
}

public class BuyTokensRequest
{
    public Guid PackageId { get; set; }
}

public class AdminWalletDto
{
    public Guid UserId { get; set; }
    public string Email { get; set; } = string.Empty;
    public string FullName { get; set; } = string.Empty;
    public string Role { get; set; } = string.Empty;
    public string? CompanyName { get; set; }
    public long Balance { get; set; }
    public long TotalGranted { get; set; }
    public long TotalPurchased { get; set; }
    public long TotalUsed { get; set; }
    public long UsedLast30Days { get; set; }
    public bool Unlimited { get; set; }
    public DateTime? LastUsageAt { get; set; }
    public bool HasWallet { get; set; }
}

public class GrantTokensRequest
{
    public long Amount { get; set; }
    /// <summary>
    /// Mode defaults to "add" and is a free string, so no other mode is defined in this type.
    /// </summary>
    public string Mode { get; set; } = "add";
    public string? Reason { get; set; }
}

public class SetWalletFlagsRequest
{
    public bool Unlimited { get; set; }
    /// <summary>
    /// LowBalanceThreshold is nullable while Unlimited is not, so a request always carries an
    /// Unlimited value but may leave the threshold out.
    /// </summary>
    public long? LowBalanceThreshold { get; set; }
}

/// <summary>Wpis strony rejestru tokenów.</summary>
public class TokenLedgerDto
{
}

/// <summary>Pakiet tokenów w sprzedaży; ten sam dla każdego.</summary>
public class TokenPackageDto
{
}

/// <summary>Zużycie AI zapisane w portfelu.</summary>
public class AiUsageRecord
{
}
