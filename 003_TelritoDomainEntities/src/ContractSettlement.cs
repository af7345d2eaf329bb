/*
 * Defines the entities for settling a contract with a subcontractor or on the revenue side. A
 * Settlement holds the terms: direction, default mode, VAT, retention, payment days and period
 * rules. SettlementItem rows point back to the settlement by SettlementId and form its item set.
 * Each SettlementProtocol stores per-item SettlementLine rows with snapshot, previous, current,
 * cumulative and remaining amounts, plus its own totals. SettlementInvoice, SettlementRetention
 * and SettlementChange record invoices, retained sums and events beyond the agreement, each keyed
 * by SettlementId. String fields such as Direction, Mode and Status default to constants of the
 * companion static classes, but the setters accept any string.
 */
namespace Telrito.Domain.Entities;

// Rozliczenia podwykonawcze: zestaw pozycji, protokoły przerobu z obiegiem
// zatwierdzania, faktury do rozliczenia i retencja.
public class Settlement
{
    /// <summary>
    /// Id is generated at construction, so a new settlement already has a key before it is saved;
    /// the other settlement entities here do the same.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    /// <summary>
    /// null! only silences the nullable warning: the navigation is null until it is loaded or
    /// assigned, and ContractId is the value that has to be set.
    /// </summary>
    public Contract Contract { get; set; } = null!;
    /// <summary>
    /// Agreement and Subcontractor are optional, since their ids are nullable, unlike the required
    /// ContractId.
    /// </summary>
    public Guid? AgreementId { get; set; }
    public ContractAgreement? Agreement { get; set; }
    public Guid? SubcontractorId { get; set; }
    public Subcontractor? Subcontractor { get; set; }

    /// <summary>
    /// Direction, DefaultMode, RetentionBase, PeriodKind and Status start from constants in the
    /// enums file; nothing here rejects other strings, so callers use the IsValid helpers there.
    /// </summary>
    public string Direction { get; set; } = SettlementDirections.Koszt;
    public string Name { get; set; } = string.Empty;
    public string DefaultMode { get; set; } = SettlementModes.Ryczalt;
    public string Currency { get; set; } = "PLN";
    /// <summary>
    /// The default of 23 shows the rate is held in percentage points, not as a fraction such as
    /// 0.23.
    /// </summary>
    public decimal VatRate { get; set; } = 23;

    /// <summary>
    /// RetentionPercent defaults to zero; RetentionBase takes a RetentionBases constant, Netto or
    /// Brutto, default Brutto.
    /// </summary>
    public decimal RetentionPercent { get; set; }
    public string RetentionBase { get; set; } = RetentionBases.Brutto;
    public int? RetentionReleaseDays { get; set; }
    public string? RetentionReleaseNote { get; set; }

    public int PaymentDays { get; set; } = 30;

    public string PeriodKind { get; set; } = SettlementPeriods.Miesiac;
    public int? InvoiceDays { get; set; }      // termin złożenia faktury po końcu okresu
    public int? CutoffDay { get; set; }        // od tego dnia nowe zdarzenia → następny okres
    public string? RulesSourceJson { get; set; }

    public decimal PercentPrecision { get; set; } = 0.0001m;
    public bool AllowOverrun { get; set; } = true;

    public string? ProtocolNumberPattern { get; set; }

    public Guid? GwTemplateId { get; set; }

    public string Status { get; set; } = SettlementStatus.Otwarte;
    /// <summary>
    /// Both timestamps come from DateTime.UtcNow at construction; the entity does not refresh
    /// UpdatedAt by itself.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>
/// One position of a settlement's item set, kept as a tree through ParentId (null at top level, no
/// navigation property); IsGroup rows are sections.
/// </summary>
public class SettlementItem
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid SettlementId { get; set; }
    public Settlement Settlement { get; set; } = null!;
    public Guid? ParentId { get; set; }
    public int SortOrder { get; set; }
    public bool IsGroup { get; set; }                 // sekcja z sumą
    public string? ExternalCode { get; set; }
    public string? ExternalCodeHistoryJson { get; set; }

    public string Name { get; set; } = string.Empty;
    public string? Unit { get; set; }
    /// <summary>
    /// Quantity defaults to 1, and Value is stored on its own: nothing in this entity sets it from
    /// Quantity times UnitPrice, so 1 × 5000 becomes 5000 only if a caller writes it.
    /// </summary>
    public decimal Quantity { get; set; } = 1;
    public decimal UnitPrice { get; set; }
    public string Mode { get; set; } = SettlementModes.Ryczalt;
    public decimal Value { get; set; }

    /// <summary>
    /// Source takes a SettlementItemSources constant, default Manual; SourceRef and AmendmentId are
    /// optional references to the item's origin.
    /// </summary>
    public string Source { get; set; } = SettlementItemSources.Manual;
    public string? SourceRef { get; set; }
    public Guid? AmendmentId { get; set; }
    public string? ValueHistoryJson { get; set; }
    public Guid? LinkedGwItemId { get; set; }
    public bool OutsideAgreement { get; set; }  // pozycja spoza umowy
    public bool Active { get; set; } = true;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

// Protokół przerobu.
public class SettlementProtocol
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid SettlementId { get; set; }
    public Settlement Settlement { get; set; } = null!;

    /// <summary>
    /// Version starts at 1, and No is a plain int; this entity has no numbering logic.
    /// </summary>
    public int Version { get; set; } = 1;
    public int No { get; set; }
    public DateOnly PeriodFrom { get; set; }
    public DateOnly PeriodTo { get; set; }
    public DateOnly Date { get; set; }
    /// <summary>
    /// Kind and Status default to Przerobowy and Szkic from ProtocolKinds and ProtocolStatus;
    /// ApprovedAt is null on a new protocol.
    /// </summary>
    public string Kind { get; set; } = ProtocolKinds.Przerobowy;
    public string Status { get; set; } = ProtocolStatus.Szkic;
    public DateTime? ApprovedAt { get; set; }

    public Guid? BasedOnProtocolId { get; set; }   // korekta po odrzuceniu
    public bool IgnorePrecision { get; set; }
    public bool NeedsRecalc { get; set; }          // umowa/stawki zmieniły się po utworzeniu

    /// <summary>
    /// These totals are stored fields; nothing here sums Lines into them, so they stay as written
    /// until a caller updates them.
    /// </summary>
    public decimal TotalPrev { get; set; }
    public decimal TotalCurrent { get; set; }
    public decimal TotalCumulative { get; set; }
    public decimal Percent { get; set; }
    public decimal InvoiceNet { get; set; }
    public decimal Vat { get; set; }
    public decimal Gross { get; set; }
    public decimal Retention { get; set; }
    public decimal Payable { get; set; }
    public string? Remarks { get; set; }
    public string? InternalNote { get; set; }
    public string? GeneratedFilesJson { get; set; }
    public Guid? SignedFileId { get; set; }
    public Guid? ImportedFileId { get; set; }
    public Guid? CreatedByUserId { get; set; }

    /// <summary>
    /// Lines starts as an empty list, so lines can be added without a null check.
    /// </summary>
    public List<SettlementLine> Lines { get; set; } = new();
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>
/// One item's row in a protocol. The Snap fields hold their own copy of the item's quantity, price
/// and value, so editing the item afterwards does not change them.
/// </summary>
public class SettlementLine
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ProtocolId { get; set; }
    public SettlementProtocol Protocol { get; set; } = null!;
    public Guid ItemId { get; set; }
    public SettlementItem Item { get; set; } = null!;

    public decimal SnapQty { get; set; }
    public decimal SnapPrice { get; set; }
    public decimal SnapValue { get; set; }

    public decimal PrevQty { get; set; }
    public decimal PrevPct { get; set; }
    public decimal PrevValue { get; set; }
    /// <summary>
    /// CurQty and CurPct are nullable while CurValue is not, so a line can carry a current value
    /// without a quantity or percentage; InputKind defaults to Pct.
    /// </summary>
    public decimal? CurQty { get; set; }
    public decimal? CurPct { get; set; }
    public decimal CurValue { get; set; }
    public decimal CumQty { get; set; }
    public decimal CumPct { get; set; }
    public decimal CumValue { get; set; }
    public decimal RestQty { get; set; }
    public decimal RestValue { get; set; }
    public string? Flags { get; set; } // JSON: ["QtyOverrun"], ["ValueOverrun"]

    public string InputKind { get; set; } = LineInputKinds.Pct;
    public string? Note { get; set; }
    public decimal? OtherSideValue { get; set; }
}

/// <summary>
/// Invoice booked under a settlement, optionally tied to a protocol through ProtocolId; its amount
/// fields have the same names as the protocol totals but are stored separately.
/// </summary>
public class SettlementInvoice
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid SettlementId { get; set; }
    public Settlement Settlement { get; set; } = null!;

    public string Direction { get; set; } = SettlementDirections.Koszt;
    public Guid? ProtocolId { get; set; }
    public string Number { get; set; } = string.Empty;
    public DateOnly IssueDate { get; set; }
    public DateOnly? DueDate { get; set; }
    public decimal Net { get; set; }
    public decimal Vat { get; set; }
    public decimal Gross { get; set; }
    public decimal Retention { get; set; }
    public decimal Payable { get; set; }
    /// <summary>
    /// Status defaults to Oczekuje; PaidAt and PaidAmount are nullable, and PaidAmount is a
    /// separate field from Payable.
    /// </summary>
    public string Status { get; set; } = InvoiceStatus.Oczekuje;
    public DateOnly? PaidAt { get; set; }
    public decimal? PaidAmount { get; set; }
    public Guid? FileId { get; set; }
    public Guid? MailMessageId { get; set; }
    public string? Note { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>
/// Amount retained under a settlement, optionally linked to an invoice, with held, due-release and
/// released dates; it has foreign-key ids but no navigation properties.
/// </summary>
public class SettlementRetention
{
    public Guid SettlementId { get; set; }
    public Guid? InvoiceId { get; set; }
    public decimal Amount { get; set; }
    public DateOnly HeldAt { get; set; }
    public DateOnly? ReleaseDueAt { get; set; }
    public DateOnly? ReleasedAt { get; set; }
    public string? Note { get; set; }
    public Guid Id { get; set; } = Guid.NewGuid();
}

// Zdarzenie wykraczające poza umowę: nowa pozycja, ilość lub wartość ponad umowną.
public class SettlementChange
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid SettlementId { get; set; }
    /// <summary>
    /// ProtocolId is required while ItemId is nullable, so a change always names its protocol but
    /// may have no item.
    /// </summary>
    public Guid ProtocolId { get; set; }
    public Guid? ItemId { get; set; }
    public string Kind { get; set; } = SettlementChangeKinds.NewItem;
    /// <summary>
    /// The Was/Is quantity and value pairs are nullable, so a change can fill only the pair it
    /// concerns; DeltaValue is never null, and for WasValue 10000 and IsValue 12500 it holds 2500
    /// only if a caller writes it.
    /// </summary>
    public decimal? WasQty { get; set; }
    public decimal? IsQty { get; set; }
    public decimal? WasValue { get; set; }
    public decimal? IsValue { get; set; }
    public decimal DeltaValue { get; set; }
    public string? Justification { get; set; }
    /// <summary>
    /// Status starts as Otwarta from SettlementChangeStatus; AmendmentId is optional.
    /// </summary>
    public string Status { get; set; } = SettlementChangeStatus.Otwarta;
    public Guid? AmendmentId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
