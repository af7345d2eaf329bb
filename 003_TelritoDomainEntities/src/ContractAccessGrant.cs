namespace Telrito.Domain.Entities;

/// <summary>
/// Uprawnienie czlonka do wewnetrznych danych grupy:
/// rodzaj danych (AccessKinds) + opcjonalny obiekt (null = wszystkie
/// obiekty rodzaju).
/// </summary>
public class ContractAccessGrant
{
    /// <summary>
    /// A null ObjectId grants the whole kind, so a specific-object grant alongside it adds nothing.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    public Guid UserId { get; set; }
    public User User { get; set; } = null!;
    /// <summary>agreement | findings | letters.</summary>
    public string Kind { get; set; } = string.Empty;
    /// <summary>Null = cały rodzaj danych; inaczej konkretny obiekt rodzaju.</summary>
    public Guid? ObjectId { get; set; }
    /// <summary>
    /// The granter is recorded by id only and is kept for audit.
    /// </summary>
    public Guid GrantedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>
/// Rodzaje danych grupy dla nadawania uprawnien.
/// </summary>
public static class AccessKinds
{
    /// <summary>
    /// The values are lowercase strings stored in ContractAccessGrant.Kind. Changing a value
    /// orphans existing grants, while renaming the constant is harmless.
    /// </summary>
    public const string Agreement = "agreement";     // treść ustaleń (comments, przedstawiciel)
    public const string Amendments = "amendments";   // projekty aneksów
    public const string Forms = "forms";             // Rejestr formatek zgloszenia (KT - odbior/umowy)
    public const string Mail = "mail";               // Rejestr spraw: korespondencja wejsciowa
    public const string Letters = "letters";         // Rejestr spraw: pisma
    public const string Evidence = "evidence";       // Rejestr spraw: dowody
    public const string Findings = "findings";       // Rejestr spraw: ustalenia
    public const string Issues = "issues";           // Rejestr spraw: sprawy
    public const string Schedule = "schedule";       // Harmonogram zadan
    public const string Orders = "orders";           // Rejestr KT
    public const string Cards = "cards";             // Rejestr KM
    public const string SupplierMail = "suppliermail"; // Korespondencja z dostawca
    public const string Subcontractors = "subcontractors"; // Rejestr podwykonawcow
    public const string GwSettlement = "gwsettlement"; // Rozliczenie GW
    public const string Invoices = "invoices";       // Faktury KSeF
    public const string Summary = "summary";         // Podsumowanie WT
    public const string Files = "files";             // Rejestr plików
    public const string Designs = "designs";         // Rejestr Projektów - grupy branżowe
    public const string Chronicle = "chronicle";     // Dziennik budowy
    public const string Meetings = "meetings";       // Notatki ze spotkań
    public const string Inbox = "inbox";             // Skrzynka odbiorcza

    /// <summary>
    /// Only kinds listed in All pass IsValid. A new kind added as a constant but not listed here is
    /// rejected.
    /// </summary>
    public static readonly string[] All =
    [
        Agreement, Amendments, Forms, Mail, Letters, Chronicle, Meetings,
        Evidence, Findings, Issues, Schedule, Orders, Cards, SupplierMail,
        Subcontractors, GwSettlement, Invoices, Summary, Files, Designs, Inbox
    ];

    /// <summary>Rodzaje z obiektem wewnatrz grupy (drzewo uprawnien).</summary>
    public static readonly string[] PerObject =
        [Evidence, Findings, Issues, Letters, Designs, Schedule, Files, Cards, Orders];

    /// <summary>Własne dane własności Memberów: dane nie
    /// mające obiektu w grupie, przypisane do Membera per firma. Edycja przez
    /// Membera zawsze; cudze - po nadaniu *-own (występ tytułem wyjątku, wg
    /// Issues/Evidence). Rejestr Projektów NIE jest własny - egzemplarze grupy.</summary>
    public static readonly string[] WithOwn =
        [Schedule, Letters, Mail, Chronicle, Meetings, Files, Cards, Orders, SupplierMail, Inbox];

    /// <summary>
    /// Forms, Agreement, Amendments, Evidence, Findings, Issues, Designs, Summary, GwSettlement,
    /// Subcontractors and Invoices have no own-data variant; Designs is excluded on purpose.
    /// </summary>
    public static bool HasOwn(string kind) => WithOwn.Contains(kind);

    /// <summary>
    /// The match is case-sensitive, so "Letters" is rejected and only "letters" is valid.
    /// </summary>
    public static bool IsValid(string kind) => All.Contains(kind);

    /// <summary>
    /// A non-null ObjectId makes sense only when this returns true; for other kinds, grants should
    /// use null.
    /// </summary>
    public static bool SupportsObjects(string kind) => PerObject.Contains(kind);
}
