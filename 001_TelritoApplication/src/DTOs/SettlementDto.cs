/*
 * Data shapes for settlements: a summary of values and counts for each settlement, the rules that
 * govern a settlement, an item edit request, and protocol list and line views. None of them has
 * any behavior. Money and percentages are decimals, and each status or kind code sits next to a
 * label string. A protocol line keeps quantity, percent and value for snapshot, previous, current,
 * cumulative and remaining columns.
 */
namespace Telrito.Application.DTOs;

public class SettlementSummaryDto
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Direction { get; set; } = string.Empty;
    public string DirectionLabel { get; set; } = string.Empty;
    public Guid? AgreementId { get; set; }
    public Guid? SubcontractorId { get; set; }
    public string? SubcontractorName { get; set; }
    public string Status { get; set; } = string.Empty;
    /// <summary>
    /// ContractValue, Cumulative, CumulativePercent, Invoiced, Paid, RetentionHeld and Remaining
    /// are independent decimals, and nothing here enforces any relation between them.
    /// </summary>
    public decimal ContractValue { get; set; }
    public decimal Cumulative { get; set; }
    public decimal CumulativePercent { get; set; }
    public decimal Invoiced { get; set; }
    public decimal Paid { get; set; }
    public decimal RetentionHeld { get; set; }
    public decimal Remaining { get; set; }
    public int? LastProtocolNo { get; set; }
    public string? LastProtocolStatus { get; set; }
    public string? LastProtocolLabel { get; set; }
    public int DraftProtocols { get; set; }
    public int OpenChanges { get; set; }
    public int OverdueInvoices { get; set; }
    public string? NextPeriodLabel { get; set; }
}

public class SettlementRulesDto
{
    /// <summary>
    /// The defaults are mode "Ryczalt", currency "PLN", a VAT rate of 23m, retention base "Brutto",
    /// 30 payment days, period "Miesiac", a percent precision of 0.0001m, and overruns allowed.
    /// RetentionPercent starts at 0, and the optional day counts stay null.
    /// </summary>
    public string DefaultMode { get; set; } = "Ryczalt";
    public string Currency { get; set; } = "PLN";
    public decimal VatRate { get; set; } = 23m;
    public decimal RetentionPercent { get; set; }
    public string RetentionBase { get; set; } = "Brutto";
    public int PaymentDays { get; set; } = 30;
    public int? RetentionReleaseDays { get; set; }
    public string? RetentionReleaseNote { get; set; }
    public int? InvoiceDays { get; set; }
    public string PeriodKind { get; set; } = "Miesiac";
    public int? CutoffDay { get; set; }
    public decimal PercentPrecision { get; set; } = 0.0001m;
    public bool AllowOverrun { get; set; } = true;
    public string? ProtocolNumberPattern { get; set; }
    public Guid? GwTemplateId { get; set; }
    /// <summary>
    /// Sources maps string keys to string values and starts empty.
    /// </summary>
    public Dictionary<string, string> Sources { get; set; } = [];
}

public class SettlementItemRequest
{
    public Guid? Id { get; set; }
    public Guid? ParentId { get; set; }
    public string? ExternalCode { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Unit { get; set; }
    /// <summary>
    /// Quantity defaults to 1, while UnitPrice starts at 0. Id, ParentId, Value and Mode are all
    /// nullable, so an item can be sent with none of them.
    /// </summary>
    public decimal Quantity { get; set; } = 1;
    public decimal UnitPrice { get; set; }
    public decimal? Value { get; set; }
    public string? Mode { get; set; }
    public bool IsGroup { get; set; }
    public int? SortOrder { get; set; }
    public string? SourceRef { get; set; }
}

public class ProtocolListItemDto
{
    public Guid Id { get; set; }
    public int No { get; set; }
    /// <summary>
    /// No and Version are separate ints, kept alongside the IsCurrentVersion flag.
    /// </summary>
    public int Version { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string KindLabel { get; set; } = string.Empty;
    public DateOnly PeriodFrom { get; set; }
    public DateOnly PeriodTo { get; set; }
    public string PeriodLabel { get; set; } = string.Empty;
    public DateOnly Date { get; set; }
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    public decimal TotalPrev { get; set; }
    public decimal TotalCurrent { get; set; }
    public decimal TotalCumulative { get; set; }
    public decimal Percent { get; set; }
    public decimal InvoiceNet { get; set; }
    public bool NeedsRecalc { get; set; }
    public bool HasSigned { get; set; }
    public bool HasInvoice { get; set; }
    public int ChangesCount { get; set; }
    public bool IsCurrentVersion { get; set; }
    public DateTime? ApprovedAt { get; set; }
}

public class ProtocolLineDto
{
    public Guid ItemId { get; set; }
    public Guid? ParentId { get; set; }
    public string Name { get; set; } = string.Empty;
    public bool IsGroup { get; set; }
    public int Depth { get; set; }
    public string? ExternalCode { get; set; }
    public string? Unit { get; set; }
    public decimal SnapQty { get; set; }
    public decimal SnapPrice { get; set; }
    public decimal SnapValue { get; set; }
    public decimal PrevQty { get; set; }
    public decimal PrevPct { get; set; }
    public decimal PrevValue { get; set; }
    /// <summary>
    /// CurQty and CurPct are nullable while CurValue is not, so a line can hold a current value
    /// with no current quantity or percent. InputKind defaults to "Pct".
    /// </summary>
    public decimal? CurQty { get; set; }
    public decimal? CurPct { get; set; }
    public decimal CurValue { get; set; }
    public decimal CumQty { get; set; }
    public decimal CumPct { get; set; }
    public decimal CumValue { get; set; }
    public decimal RestQty { get; set; }
    public decimal RestValue { get; set; }
    public string Mode { get; set; } = string.Empty;
    public string InputKind { get; set; } = "Pct";
    public string? Note { get; set; }
    /// <summary>
    /// OtherSideValue is nullable, OutsideAgreement starts false, and Flags starts as an empty
    /// list.
    /// </summary>
    public decimal? OtherSideValue { get; set; }
    public bool OutsideAgreement { get; set; }
    public List<string> Flags { get; set; } = [];
}
