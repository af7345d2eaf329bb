namespace Telrito.Application.DTOs;

/// <summary>Protokół odbioru robót jako widok listy (kolumny protokołów, lista rozliczenia).</summary>
public class ProtocolDto : ProtocolListItemDto
{
    public Guid SettlementId { get; set; }
    public Guid ContractId { get; set; }
    public string SettlementName { get; set; } = string.Empty;
    /// <summary>
    /// Direction is a plain string, so code that compares it depends on the exact spelling of VG
    /// and PG.
    /// </summary>
    public string Direction { get; set; } = string.Empty;      // VG | PG
    /// <summary>
    /// DefaultMode is a plain string with the two values Currency and Percent. The per-line
    /// InputKind uses the same two names.
    /// </summary>
    public string DefaultMode { get; set; } = string.Empty;    // Currency | Percent
    public string SubcontractorName { get; set; } = string.Empty;
    public string AgreementNumber { get; set; } = string.Empty;
    public decimal ContractValue { get; set; }
    public bool IgnorePrecision { get; set; }
    /// <summary>
    /// PercentPrecision is sent even when IgnorePrecision is set, so the client gets both and
    /// decides which applies.
    /// </summary>
    public decimal PercentPrecision { get; set; }
    public string? Remarks { get; set; }
    public string? InternalNote { get; set; }
    /// <summary>
    /// The collections start empty. System.Text.Json keeps that empty list when the property is
    /// absent, but an explicit JSON null replaces it.
    /// </summary>
    public List<ProtocolLineDto> Lines { get; set; } = new();
    public List<GeneratedFileDto> Files { get; set; } = new();
    public List<ChangeDto> Changes { get; set; } = new();
    public bool HasGwTemplate { get; set; }
    public bool CanEdit { get; set; }
    /// <summary>Liczba nowszych protokołów w rozliczeniu.</summary>
    public int NewerProtocolsCount { get; set; }
    public decimal Vat { get; set; }
    public decimal Gross { get; set; }
    public decimal Retention { get; set; }
    public decimal Payable { get; set; }
    public decimal VatRate { get; set; }
    public decimal RetentionPercent { get; set; }
    public Guid? SignedFileId { get; set; }
    public Guid? ImportedFileId { get; set; }
    /// <summary>Wystawiona do protokołu faktura; null dopóki brak.</summary>
    public InvoiceDto? Invoice { get; set; }
    /// <summary>
    /// Warnings and Blocking are separate lists, so a caller can tell advisory messages from ones
    /// that stop the action.
    /// </summary>
    public List<string> Warnings { get; set; } = new();
    public List<string> Blocking { get; set; } = new();
}

/// <summary>Zapis całego okna protokołu: wszystkie kolumny naraz. Wiersze indeksowane pozycją umowy.</summary>
public class ProtocolInputRequest
{
    /// <summary>
    /// An absent Lines property leaves an empty list, which the type cannot tell apart from a save
    /// with no rows.
    /// </summary>
    public List<ProtocolLineInputDto> Lines { get; set; } = new();
    public string? Remarks { get; set; }
    public string? InternalNote { get; set; }
    /// <summary>
    /// Every header field here is nullable, so null means "not sent" rather than a cleared value.
    /// </summary>
    public DateOnly? Date { get; set; }
    public DateOnly? PeriodFrom { get; set; }
    public DateOnly? PeriodTo { get; set; }
    /// <summary>
    /// IgnorePrecision is a nullable bool, so an omitted flag can be told apart from an explicit
    /// false.
    /// </summary>
    public bool? IgnorePrecision { get; set; }
    /// <summary>Rodzaj protokołu: Przerobowy | GW | Potrącenia.</summary>
    public string? Kind { get; set; }
}

/// <summary>
/// Jeden wiersz okna protokołu. Gdy <see cref="ItemId"/> puste — nowa pozycja (<see cref="NewItem"/>).
/// </summary>
public class ProtocolLineInputDto
{
    public Guid? ItemId { get; set; }
    /// <summary>
    /// At most one of CurQty, CurPct and CurValue is expected to be the typed value. InputKind
    /// records whether it was the Currency or Percent column.
    /// </summary>
    public decimal? CurQty { get; set; }
    public decimal? CurPct { get; set; }
    public decimal? CurValue { get; set; }
    /// <summary>Która kolumna była wpisana (Currency/Percent).</summary>
    public string? InputKind { get; set; }
    public string? Note { get; set; }
    public SettlementItemRequest? NewItem { get; set; }
}

/// <summary>Utworzenie protokołu w rozliczeniu.</summary>
public class CreateProtocolRequest
{
    /// <summary>Przerobowy | GW | Potrącenia.</summary>
    public string Kind { get; set; } = "Przerobowy";
    /// <summary>
    /// The period bounds and date are optional on create. Their order is not checked here.
    /// </summary>
    public DateOnly? PeriodFrom { get; set; }
    public DateOnly? PeriodTo { get; set; }
    public DateOnly? Date { get; set; }
}

/// <summary>Zmiana statusu protokołu.</summary>
public class ProtocolStatusRequest
{
    /// <summary>
    /// Wartości: WProjekcie | Wystawiony | Wyslany | ZatwierdzonyBezZastrzezen |
    /// Odrzucony | ZatwierdzonyZZastrzezeniami.
    /// </summary>
    public string Status { get; set; } = string.Empty;
    /// <summary>Podpisany dokument zapięty jako załącznik.</summary>
    public Guid? SignedFileId { get; set; }
    /// <summary>Data zatwierdzenia.</summary>
    public DateOnly? ApprovedOn { get; set; }
    /// <summary>Uwagi do zmiany statusu (np. powód odrzucenia).</summary>
    public string? Note { get; set; }
}

/// <summary>
/// Rozdzielenie kwoty na pozycje: na dzieci pozycji zbiorczej (<see cref="GroupItemId"/>)
/// albo na wskazane pozycje (<see cref="TargetItemIds"/>).
/// </summary>
public class DistributeRequest
{
    /// <summary>
    /// Set GroupItemId to split the amount over that group's children, or fill TargetItemIds
    /// instead. The type itself does not stop both being given.
    /// </summary>
    public Guid? GroupItemId { get; set; }
    public List<Guid> TargetItemIds { get; set; } = new();
    public decimal Amount { get; set; }
    /// <summary>
    /// An omitted Mode falls back to "Proportional".
    /// </summary>
    public string Mode { get; set; } = "Proportional";
}

/// <summary>Wystawienie/aktualizacja faktury do protokołu.</summary>
public class SaveInvoiceRequest
{
    public Guid? Id { get; set; }
    public Guid? ProtocolId { get; set; }
    public string Number { get; set; } = string.Empty;
    /// <summary>
    /// IssueDate is not nullable. A request without it binds to default(DateOnly) instead of
    /// failing.
    /// </summary>
    public DateOnly IssueDate { get; set; }
    public DateOnly? DueDate { get; set; }
    /// <summary>Kwota netto faktury.</summary>
    public decimal Net { get; set; }
    /// <summary>
    /// Vat, Gross and Retention are nullable, so null ("not given") stays distinct from an explicit
    /// zero.
    /// </summary>
    public decimal? Vat { get; set; }
    public decimal? Gross { get; set; }
    public decimal? Retention { get; set; }
    public Guid? FileId { get; set; }
    public string? Note { get; set; }
}

/// <summary>Oznaczenie faktury jako zapłaconej.</summary>
public class InvoicePaidRequest
{
    /// <summary>
    /// PaidAt is not nullable. An omitted value becomes default(DateOnly).
    /// </summary>
    public DateOnly PaidAt { get; set; }
    /// <summary>
    /// A null PaidAmount is distinct from a zero payment.
    /// </summary>
    public decimal? PaidAmount { get; set; }
}

/// <summary>Odczyt kaucji zatrzymanej.</summary>
public class RetentionDto
{
    public Guid Id { get; set; }
    public Guid? InvoiceId { get; set; }
    public string? InvoiceNumber { get; set; }
    public decimal Amount { get; set; }
    public DateOnly HeldAt { get; set; }
    /// <summary>
    /// ReleaseDueAt and ReleasedAt are separate. A held retention has ReleasedAt null until it is
    /// returned, whatever the due date.
    /// </summary>
    public DateOnly? ReleaseDueAt { get; set; }
    public DateOnly? ReleasedAt { get; set; }
    public string? Note { get; set; }
}

/// <summary>
/// Odczyt ewidencji zmiany.
/// </summary>
public class ChangeDto
{
    public Guid Id { get; set; }
    public Guid ProtocolId { get; set; }
    public int ProtocolNo { get; set; }
    public Guid? ItemId { get; set; }
    public string? ItemName { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string KindLabel { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    /// <summary>
    /// The "was" and "is" figures are nullable because a change may carry only a quantity or only a
    /// value. DeltaValue is always a number.
    /// </summary>
    public decimal? WasQty { get; set; }
    public decimal? IsQty { get; set; }
    public decimal? WasValue { get; set; }
    public decimal? IsValue { get; set; }
    /// <summary>
    /// DeltaValue is not nullable, so a change with no value difference reports 0.
    /// </summary>
    public decimal DeltaValue { get; set; }
    public string? Justification { get; set; }
    /// <summary>
    /// AmendmentId stays null while the change is not tied to an amendment.
    /// </summary>
    public Guid? AmendmentId { get; set; }
    public DateTime CreatedAt { get; set; }
}

/// <summary>
/// Zmiana statusu ewidencji zmiany.
/// </summary>
public class ChangeStatusRequest
{
    /// <summary>
    /// Identyfikator płaski bez polskich znaków: rozpoznany | uargumentowany |
    /// zakwestionowany | przyjety | uzgodniony.
    /// </summary>
    public string Status { get; set; } = string.Empty;
    /// <summary>
    /// Justification is optional even when the status is changed to a reasoned state.
    /// </summary>
    public string? Justification { get; set; }
}

/// <summary>Dokument wygenerowany do protokołu rozliczenia.</summary>
public class GeneratedFileDto
{
}
