namespace Telrito.Domain.Entities;

/// <summary>
/// Wpis ledgera portfela — ślad, kto zużył lub otrzymał żetony i na jaką operację. BalanceAfter to
/// saldo po operacji. Kind: Usage, Grant, Purchase, Adjustment. Operation to etykieta operacji
/// (AiOperations), Details to dodatkowy opis wywołania.
/// </summary>
public class TokenLedgerEntry
{
    public Guid Id { get; set; }
    /// <summary>
    /// UserId is the wallet owner. PerformedByUserId is filled in only when someone else triggered
    /// the operation.
    /// </summary>
    public Guid UserId { get; set; }
    public Guid WalletId { get; set; }
    /// <summary>
    /// The sign convention for usage versus credit is set by the code that writes entries.
    /// BalanceAfter records the wallet Balance as it stood after this Amount was applied.
    /// </summary>
    public long Amount { get; set; }
    public long BalanceAfter { get; set; }
    /// <summary>Usage | Grant | Purchase | Adjustment.</summary>
    public string Kind { get; set; } = TokenEntryKinds.Usage;
    /// <summary>Operacja jako etykieta (AiOperations).</summary>
    public string Operation { get; set; } = AiOperations.Other;
    public string? Details { get; set; }
    /// <summary>Dostawca modelu.</summary>
    public string? Provider { get; set; }
    /// <summary>Model.</summary>
    public string? Model { get; set; }
    /// <summary>Tokeny wejścia.</summary>
    public int PromptTokens { get; set; }
    /// <summary>Tokeny wyjścia.</summary>
    public int CompletionTokens { get; set; }
    public DateTime At { get; set; } = DateTime.UtcNow;

    /// <summary>Kontrakt, w którym nastąpiło wywołanie.</summary>
    public Guid? ContractId { get; set; }
    /// <summary>Użytkownik, który wykonał operację, gdy jest nim ktoś inny niż właściciel portfela.</summary>
    public Guid? PerformedByUserId { get; set; }
}

/// <summary>Rodzaj wpisu ledgera.</summary>
public static class TokenEntryKinds
{
    public const string Usage = "Usage";
    public const string Grant = "Grant";
    public const string Purchase = "Purchase";
    public const string Adjustment = "Adjustment";

    /// <summary>Wpisy zasilenia portfela.</summary>
    public static bool IsCredit(string kind) => kind is Grant or Purchase;

    /// <summary>Polski opis rodzaju wpisu.</summary>
    public static string Label(string kind) => kind switch
    {
        Usage => "zużycie",
        Grant => "przyznane",
        Purchase => "zakup",
        Adjustment => "korekta",
        _ => kind,
    };
}
