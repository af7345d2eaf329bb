/*
 * Models one item to be ordered for a contract, plus the string status codes for its lifecycle.
 * SupplyStatus decides which states count as open, which are valid and how each is shown in
 * Polish. SupplyRequest.Status defaults to Nowe, so a new item starts open.
 */
namespace Telrito.Domain.Entities;

/// <summary>Pozycja do zamówienia pod kontrakt. Statusy i Source jako stałe stringów.</summary>
public class SupplyRequest
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;

    /// <summary>Nazwa pozycji.</summary>
    public string Item { get; set; } = string.Empty;
    public decimal? Quantity { get; set; }
    public string? Unit { get; set; }
    public string? Supplier { get; set; }
    public DateOnly? NeededBy { get; set; }
    public string? Notes { get; set; }
    /// <summary>Cytat źródła (nie myli się z Notes = uwagi).</summary>
    public string? Quote { get; set; }

    public string Status { get; set; } = SupplyStatus.Nowe;
    /// <summary>Skąd pochodzi pozycja, np. Panel | Mail | Dyktowana.</summary>
    public string Source { get; set; } = "Panel";
    public Guid? MailMessageId { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? OrderedAt { get; set; }
    public DateTime? DeliveredAt { get; set; }
    public Guid? CreatedByUserId { get; set; }
}

/// <summary>Etapy: do zamówienia → zamówione → dostarczone; Anulowane poza linią.</summary>
public static class SupplyStatus
{
    public const string Nowe = "Nowe";
    public const string Zamowione = "Zamowione";
    public const string Dostarczone = "Dostarczone";
    public const string Anulowane = "Anulowane";

    /// <summary>
    /// Only Nowe and Zamowione are open; Dostarczone, Anulowane, null and unknown strings all
    /// return false.
    /// </summary>
    public static bool IsOpen(string? s) => s == Nowe || s == Zamowione;
    public static bool IsValid(string? s) => s is not null && Labels.ContainsKey(s);

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [Nowe] = "do zamówienia",
            [Zamowione] = "zamówione",
            [Dostarczone] = "dostarczone",
            [Anulowane] = "anulowane"
        };

    /// <summary>
    /// Unlike the other Label helpers here, an unknown or null status is shown as the Nowe label
    /// "do zamówienia" rather than echoed back or left empty. For example, Label("Xyz") returns "do
    /// zamówienia".
    /// </summary>
    public static string Label(string? s) => s is not null && Labels.TryGetValue(s, out var l) ? l : Labels[Nowe];
}
