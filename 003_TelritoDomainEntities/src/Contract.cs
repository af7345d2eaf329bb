namespace Telrito.Domain.Entities;

/// <summary>
/// Umowa/budowa (projekt). Equal-member permission model:
/// - Lider (IsAdministrator=TRUE na User) widzi wszystkie.
/// - Member = available to all + explicit Contract_Member for visibility.
/// </summary>
public class Contract
{
    /// <summary>
    /// Every contract belongs to exactly one company through CompanyId.
    /// </summary>
    public Guid Id { get; set; }
    public Guid CompanyId { get; set; }
    public Company Company { get; set; } = null!;

    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// JoinCode defaults to empty; lookups by code must not match an empty value.
    /// </summary>
    public string JoinCode { get; set; } = string.Empty;
    public string? ContractNo { get; set; }
    public string? Investor { get; set; }
    public string? GeneralContractor { get; set; }
    public string? Engineer { get; set; }
    public string? Address { get; set; }
    public string? Color { get; set; }
    /// <summary>
    /// StartDate and EndDate are both optional, and nothing here enforces StartDate &lt;= EndDate.
    /// </summary>
    public DateOnly? StartDate { get; set; }
    public DateOnly? EndDate { get; set; }

    /// <summary>Wzór generacji NUMER POZYCJI (placeholdery {branza}, {nnn}).</summary>
    public string NumberPattern { get; set; } = "{branza}/{nnn}";

    /// <summary>Szablon numerowania dokumentów kontraktu, np. "K/{nr}/{typ}/{rr}"
    /// lub "UB/{branza}/{nnn}". Null = stały seed domyślny. Placeholdery
    /// wyceniane w tłumaczu; nieznany _ usuwany. Reguła: JAWNE przypisanie numeru przez użytkownika
    /// ma pierwszeństwo, szablon dopełnia.</summary>
    public string? OrderNumberPattern { get; set; }

    /// <summary>Słownik numerów dokumentów z systemów przejściowych:
    /// JSON lista [{sys,kind,num}] (wartość nieindeksowana; {rok} - ten rok).
    /// Null = brak.</summary>
    public string? ExternalNumbersJson { get; set; }

    /// <summary>Precyzja procentu rozliczenia wewnętrznego (Rozliczenie GW,
    /// Prefs.GwSettlementPercents).</summary>
    public decimal SettlementPercentPrecision { get; set; } = 0.0001m;

    /// <summary>Wspólna reguła wszystkich osób (Obsługa spraw):
    /// od utworzenia sprawy do jej zamknięcia
    /// (ResolvedAt); UpdateDeadline przebudowuje w dół. Domyślnie 14 dni.</summary>
    public int ReviewDays { get; set; } = 14;

    // Lifecycle
    public string Status { get; set; } = "Active";

    /// <summary>
    /// Both timestamps are UTC defaults from construction; UpdatedAt must be refreshed on edits.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// The creator is stored only as an id, with no navigation property and no membership implied.
    /// </summary>
    public Guid CreatedByUserId { get; set; }

    /// <summary>
    /// Members, Invitations and Parties are the child collections loaded with the contract.
    /// </summary>
    public List<ContractMember> Members { get; set; } = [];
    public List<ContractInvitation> Invitations { get; set; } = [];
    public List<ExternalParty> Parties { get; set; } = [];
}
