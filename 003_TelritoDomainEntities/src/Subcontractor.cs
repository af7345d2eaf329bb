/*
 * Keeps a per-company register of subcontractors, plus the link that assigns a subcontractor to a
 * contract with scope, trade, folder, status and our representative. Representatives and contacts
 * are JSON strings in the shapes noted above them, not related rows. ContractSubcontractor refers
 * to both sides by id and navigation.
 */
namespace Telrito.Domain.Entities;

// Rejestr podwykonawców.
public class Subcontractor
{
    public Guid Id { get; set; } = Guid.NewGuid();
    /// <summary>
    /// CompanyId is required here, unlike Supplier, whose CompanyId is nullable.
    /// </summary>
    public Guid CompanyId { get; set; }
    public Company Company { get; set; } = null!;

    public string Name { get; set; } = string.Empty;
    public string NormalizedName { get; set; } = string.Empty; // dedup, jak Supplier
    public string? ShortName { get; set; }

    /// <summary>
    /// Nip, Krs and Regon are nullable free strings; nothing here checks their format.
    /// </summary>
    public string? Nip { get; set; }
    public string? Krs { get; set; }
    public string? Regon { get; set; }

    public string? Address { get; set; }
    public string? PostalCode { get; set; }
    public string? City { get; set; }
    public string? BankAccount { get; set; }

    public string? Email { get; set; }
    public string? Phone { get; set; }

    // JSON: [{Name, Role, Phone, Email}]
    public string? RepresentativesJson { get; set; }

    // JSON: [{Role, PersonName, Email, Phone}]
    public string? ContactsJson { get; set; }

    public string? Notes { get; set; }
    public Guid? CreatedByUserId { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

// Podwykonawca przypisany do zlecenia.
public class ContractSubcontractor
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    public Guid SubcontractorId { get; set; }
    public Subcontractor Subcontractor { get; set; } = null!;

    public string? ScopeNote { get; set; }
    public string? Trade { get; set; }
    public Guid? FolderId { get; set; }
    /// <summary>
    /// Status defaults to Aktywny from ContractSubcontractorStatus.
    /// </summary>
    public string Status { get; set; } = ContractSubcontractorStatus.Aktywny;
    public Guid? OurRepresentativeUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

public static class ContractSubcontractorStatus
{
    public const string Aktywny = "Aktywny";
    public const string Zakonczony = "Zakonczony";

    public static bool IsValid(string s) => s is Aktywny or Zakonczony;

    /// <summary>
    /// Any status other than Zakonczony, null included, gets the active label.
    /// </summary>
    public static string Label(string s) => s == Zakonczony ? "zakończony" : "aktywny";
}
