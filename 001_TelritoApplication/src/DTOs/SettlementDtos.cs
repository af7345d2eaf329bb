using System.Text.Json;

namespace Telrito.Application.DTOs;

/// <summary>Pełne rozliczenie z pozycjami, protokołami, fakturami, ewidencją zmian i rozliczeniem GW.</summary>
public class SettlementDto : SettlementSummaryDto
{
    /// <summary>Numer umowy/aneksu rozliczenia.</summary>
    public string? AgreementNumber { get; set; }
    /// <summary>Formuła umowy: Ryczalt | Zlecenie | WgCennika | Mieszany.</summary>
    public string? AgreementKind { get; set; }
    /// <summary>
    /// Rules is initialised, so a freshly constructed settlement never carries a null rules object.
    /// </summary>
    public SettlementRulesDto Rules { get; set; } = new();
    public List<SettlementItemDto> Items { get; set; } = new();
    public List<ProtocolListItemDto> Protocols { get; set; } = new();
    public List<InvoiceDto> Invoices { get; set; } = new();
    public List<RetentionDto> Retentions { get; set; } = new();
    public List<ChangeDto> Changes { get; set; } = new();
    /// <summary>
    /// GwTemplate is null when the contract has no GW template. GwItems is then typically empty,
    /// not null.
    /// </summary>
    public DocumentTemplateDto? GwTemplate { get; set; }
    /// <summary>Pozycje rozliczenia GW.</summary>
    public List<SettlementItemDto> GwItems { get; set; } = new();
}

/// <summary>Zakładka arkusza importu z proponowanym mapowaniem kolumn.</summary>
public class ImportSheetDto
{
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Columns maps a field key to a column index within the sheet.
    /// </summary>
    public Dictionary<string, int> Columns { get; set; } = new();
    public string? DateText { get; set; }
    /// <summary>
    /// DateText keeps the raw text read from the sheet and Date its parsed form. Date is null when
    /// the text could not be parsed.
    /// </summary>
    public DateOnly? Date { get; set; }
    /// <summary>
    /// HeaderRow and FirstDataRow are row indexes within the sheet, kept so the import can skip the
    /// header block.
    /// </summary>
    public int HeaderRow { get; set; }
    public int FirstDataRow { get; set; }
    public List<ImportedItemDto> Items { get; set; } = new();
    /// <summary>
    /// TotalValue is always filled. The cumulative and current totals are nullable, so a missing
    /// column shows as null, not as zero.
    /// </summary>
    public decimal TotalValue { get; set; }
    public decimal? TotalCumulative { get; set; }
    public decimal? TotalCurrent { get; set; }
    /// <summary>
    /// Warnings on a sheet do not prevent its items from being listed.
    /// </summary>
    public List<string> Warnings { get; set; } = new();
}

/// <summary>
/// Import istniejącego rozliczenia z pliku XLSX.
/// </summary>
public class ImportRequest
{
    /// <summary>Rodzaj importu; domyślnie <c>Items</c>.</summary>
    public string Mode { get; set; } = "Items";
    /// <summary>
    /// FileId is a non-nullable Guid. When omitted it binds to Guid.Empty.
    /// </summary>
    public Guid FileId { get; set; }
    /// <summary>Protokół, do którego importowane są dane.</summary>
    public Guid? ProtocolId { get; set; }
    /// <summary>Zakładki do importu.</summary>
    public List<string> Sheets { get; set; } = new();
    /// <summary>Nadpisanie mapowania kolumn odczytanego z pliku.</summary>
    public Dictionary<string, int>? Columns { get; set; }
    /// <summary>Nadpisanie daty zakładki; klucz to nazwa zakładki.</summary>
    public Dictionary<string, DateOnly>? Dates { get; set; }
}

/// <summary>
/// Zestawienie przychodu i kosztu dla jednej pozycji rozliczenia GW.
/// </summary>
public class GroupMarginDto
{
    /// <summary>
    /// GwItemId is nullable, so a row can gather figures that have no GW item behind them.
    /// </summary>
    public Guid? GwItemId { get; set; }
    public string? Code { get; set; }
    public string Name { get; set; } = string.Empty;
    public decimal GwValue { get; set; }
    public decimal GwCumulative { get; set; }
    public decimal GwInvoiced { get; set; }
    public decimal PwValue { get; set; }
    public decimal PwCumulative { get; set; }
    public decimal PwInvoiced { get; set; }
    /// <summary>Marża — GW − PW.</summary>
    public decimal Margin { get; set; }
    /// <summary>Marża procentowa = (GW − PW) / GW.</summary>
    public decimal MarginPercent { get; set; }
}

/// <summary>Punkt przychodu i kosztu w miesiącu.</summary>
public class MonthPointDto
{
    /// <summary>Przychód rozliczeń GW.</summary>
    public decimal GwCurrent { get; set; }
    /// <summary>Skumulowany przychód rozliczeń GW.</summary>
    public decimal GwCumulative { get; set; }
    /// <summary>Koszt rozliczeń PW.</summary>
    public decimal PwCurrent { get; set; }
    /// <summary>Skumulowany koszt rozliczeń PW.</summary>
    public decimal PwCumulative { get; set; }
    /// <summary>Miesiąc rozliczenia.</summary>
    public string Period { get; set; } = string.Empty;
}

/// <summary>
/// Rozliczenie finansowe kontraktu: przychód (GW) i koszty wykonawstwa (PW).
/// </summary>
public class ContractSettlementDto
{
    public Guid ContractId { get; set; }
    /// <summary>Rozliczenie przychodu kontraktu.</summary>
    public SettlementSummaryDto? Revenue { get; set; }
    public List<SettlementSummaryDto> Costs { get; set; } = new();
    public List<GroupMarginDto> Groups { get; set; } = new();
    public List<MonthPointDto> Months { get; set; } = new();
    /// <summary>
    /// The totals below mirror the per-group fields in GroupMarginDto, summed over the whole
    /// contract.
    /// </summary>
    public decimal GwValue { get; set; }
    public decimal GwCumulative { get; set; }
    public decimal GwInvoiced { get; set; }
    public decimal GwPaid { get; set; }
    public decimal GwRetention { get; set; }
    public decimal PwValue { get; set; }
    public decimal PwCumulative { get; set; }
    public decimal PwInvoiced { get; set; }
    public decimal PwPaid { get; set; }
    public decimal PwRetention { get; set; }
    public decimal OrdersValue { get; set; }
    /// <summary>Marża — GW − PW.</summary>
    public decimal Margin { get; set; }
    /// <summary>Marża procentowa = (GW − PW) / GW.</summary>
    public decimal MarginPercent { get; set; }
    /// <summary>
    /// ForecastMargin is reported alongside Margin and is a separate figure.
    /// </summary>
    public decimal ForecastMargin { get; set; }
}

/// <summary>
/// Podwykonawca przypisany do kontraktu.
/// </summary>
public class ContractSubcontractorDto
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Guid SubcontractorId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? ShortName { get; set; }
    public string? Nip { get; set; }
    /// <summary>
    /// Status carries the identifier and StatusLabel the display text. Comparisons should use
    /// Status.
    /// </summary>
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    public string? ScopeNote { get; set; }
    public string? Trade { get; set; }
    public Guid? FolderId { get; set; }
    public Guid? OurRepresentativeUserId { get; set; }
    public string? OurRepresentativeName { get; set; }
    public decimal ContractValue { get; set; }
    public decimal Cumulative { get; set; }
    public decimal Invoiced { get; set; }
    public decimal Payable { get; set; }
    /// <summary>
    /// RetentionHeld is kept apart from Payable, so the two amounts are not added together here.
    /// </summary>
    public decimal RetentionHeld { get; set; }
    public string? LastProtocolLabel { get; set; }
    public int OpenProtocols { get; set; }
    public int OpenChanges { get; set; }
    /// <summary>Umowy i aneksy podwykonawcy.</summary>
    public List<SubcontractAgreementDto> Agreements { get; set; } = new();
}

/// <summary>Umowa lub aneks podwykonawcy w oknie kontraktu.</summary>
public class SubcontractAgreementDto
{
    public Guid AgreementId { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string KindLabel { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    public string? Number { get; set; }
    public string? Title { get; set; }
    /// <summary>
    /// NegotiatedId and the negotiation status fields stay null for agreements with no negotiation.
    /// </summary>
    public Guid? NegotiatedId { get; set; }
    public string? NegotiationStatus { get; set; }
    public string? NegotiationStatusLabel { get; set; }
    public int CurrentVersionNo { get; set; }
    public string? LastVersionBy { get; set; }
    public DateTime? LastVersionAt { get; set; }
    public decimal? ContractValue { get; set; }
    public DateOnly? ConclusionDate { get; set; }
    public DateOnly? StartDate { get; set; }
    public DateOnly? EndDate { get; set; }
    /// <summary>Rozliczenie podpięte pod umowę.</summary>
    public Guid? SettlementId { get; set; }
    public decimal? Cumulative { get; set; }
    /// <summary>Stopień przerobu kumulatywnego w procentach.</summary>
    public decimal? CumulativePercent { get; set; }
}

/// <summary>Dołączenie firmy do kontraktu: istniejąca firma z rejestru albo nowa.</summary>
public class AttachSubcontractorRequest
{
    public Guid? SubcontractorId { get; set; }
    public SaveSubcontractorRequest? New { get; set; }
    public string? ScopeNote { get; set; }
    public string? Trade { get; set; }
    public Guid? OurRepresentativeUserId { get; set; }
    public string? Status { get; set; }
    /// <summary>
    /// CreateFolder defaults to true, so a client that omits it gets a folder. It must send false
    /// explicitly to avoid one.
    /// </summary>
    public bool CreateFolder { get; set; } = true;
}

/// <summary>
/// Plan umowy podwykonawczej.
/// </summary>
public class SubcontractPlanDto
{
    public string? Title { get; set; }
    public string? Subject { get; set; }
    public string? Site { get; set; }
    public decimal TotalValue { get; set; }
    /// <summary>
    /// The plan dates are kept as free strings, not DateOnly, so they are not validated as dates at
    /// binding.
    /// </summary>
    public string? StartDate { get; set; }
    public string? EndDate { get; set; }
    public string? Mode { get; set; } = "RyczaltJednostkowy";
    public int PaymentDays { get; set; } = 30;
    public int InvoiceDays { get; set; } = 7;
    /// <summary>
    /// For example, with the 10 percent default and the Brutto base, a gross value of 100000 gives
    /// 10000 retained.
    /// </summary>
    public decimal RetentionPercent { get; set; } = 10;
    public string RetentionBase { get; set; } = "Brutto";
    public int RetentionReleaseDays { get; set; } = 30;
    public int WarrantyMonths { get; set; } = 60;
    public string? RetentionNote { get; set; }
    public string? WarrantyFrom { get; set; }
    public decimal PenaltyWithdrawalPercent { get; set; } = 10;
    public decimal PenaltyDelayPercentPerDay { get; set; } = 0.5m;
    public decimal PenaltyDefectsPercentPerDay { get; set; } = 0.5m;
    /// <summary>Górny pułap kar umownych. Puste = bez limitu.</summary>
    public decimal? PenaltyCapPercent { get; set; }
    public PersonDto? OurRepresentative { get; set; }
    public PersonDto? TheirRepresentative { get; set; }
    /// <summary>
    /// Conditions, FlowDown and OpenQuestions start empty, so an absent property yields an empty
    /// list.
    /// </summary>
    public List<string> Conditions { get; set; } = new();
    public string? Notes { get; set; }
    public List<FlowDownItemDto> FlowDown { get; set; } = new();
    public List<string> OpenQuestions { get; set; } = new();

    /// <summary>
    /// Pozycje planu umowy.
    /// </summary>
    public List<SubcontractPlanItemDto> Items { get; set; } = new();
}

/// <summary>
/// Utworzenie umowy podwykonawczej — z planu przez szablon albo ręcznie.
/// </summary>
public class CreateSubcontractRequest
{
    public Guid SubcontractorId { get; set; }
    /// <summary>
    /// Kind defaults to "Zlecenie" and Path to "Template" when the request omits them.
    /// </summary>
    public string Kind { get; set; } = "Zlecenie";
    public string Path { get; set; } = "Template";
    public Guid? TemplateId { get; set; }
    public Guid? FileId { get; set; }
    public string? Number { get; set; }
    public string? Title { get; set; }
    /// <summary>
    /// Plan is nullable. The manual path can be sent without any plan.
    /// </summary>
    public SubcontractPlanDto? Plan { get; set; }
}

/// <summary>Zarejestrowanie już podpisanej umowy (ścieżka ręczna).</summary>
public class RegisterSignedSubcontractRequest
{
    public Guid SubcontractorId { get; set; }
    /// <summary>
    /// Kind defaults to "Zlecenie", the same default used in CreateSubcontractRequest.
    /// </summary>
    public string Kind { get; set; } = "Zlecenie";
    public Guid FileId { get; set; }
    public string Number { get; set; }
    public string? Title { get; set; }
    public DateOnly? SignedDate { get; set; }
    public decimal? ContractValue { get; set; }
}

/// <summary>Szczegóły szablonu dokumentu wraz z mapowaniem.</summary>
public class TemplateDetailDto
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public int Version { get; set; }
    public string FileName { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    /// <summary>
    /// AiConfidence is null when no automatic proposal was scored.
    /// </summary>
    public double? AiConfidence { get; set; }
    public DateTime CreatedAt { get; set; }
    public List<CanonicalFieldDto> Fields { get; set; } = new();
    public string StructureJson { get; set; }
    public string? MappingJson { get; set; }
    public string? AnalysisJson { get; set; }
    public string? ProposalSource { get; set; }
    public string? AiNote { get; set; }
}

/// <summary>
/// Zapisanie mapowania szablonu: pola, regiony i stałe.
/// </summary>
public class SaveMappingRequest
{
    public List<FieldMapDto> Fields { get; set; } = new();
    public List<RegionMapDto> Regions { get; set; } = new();
    public List<ConstantMapDto> Constants { get; set; } = new();
    /// <summary>Zatwierdzenie szablonu razem z zapisem mapowania.</summary>
    public bool Approve { get; set; }
}

/// <summary>Mapowanie pola szablonu na adres w arkuszu.</summary>
public class FieldMapDto
{
    public string Key { get; set; } = string.Empty;
    /// <summary>Adres komórki (np. <c>A1</c>) lub zakres.</summary>
    public string Address { get; set; } = string.Empty;
    /// <summary>
    /// Append is false by default, so a mapped value is written to its address rather than appended
    /// there.
    /// </summary>
    public bool Append { get; set; }
}

/// <summary>Region szablonu z mapowaniem kolumn na pola kanoniczne.</summary>
public class RegionMapDto
{
    public string Key { get; set; } = string.Empty;
    /// <summary>
    /// Table is an index identifying the table within the template that the region maps to.
    /// </summary>
    public int Table { get; set; }
    public int FirstDataRow { get; set; }
    public Dictionary<string, int> Columns { get; set; } = new();
    /// <summary>
    /// A null Mode leaves the region's behaviour to the code that consumes the mapping.
    /// </summary>
    public string? Mode { get; set; }
}

/// <summary>Pozycja rozliczenia.</summary>
public class SettlementItemDto
{
}

/// <summary>Faktura rozliczenia.</summary>
public class InvoiceDto
{
}

/// <summary>Podgląd importu rozliczenia.</summary>
public class ImportPreviewDto
{
}

/// <summary>Pozycja odczytana z arkusza importu.</summary>
public class ImportedItemDto
{
}

/// <summary>Szablon dokumentu firmy lub kontraktu.</summary>
public class DocumentTemplateDto
{
}

/// <summary>Pole kanoniczne szablonu.</summary>
public class CanonicalFieldDto
{
}

/// <summary>Stała mapowania szablonu.</summary>
public class ConstantMapDto
{
}

/// <summary>Podwykonawca ze słownika firmy.</summary>
public class SubcontractorDto
{
}

/// <summary>Podwykonawca do zapisania.</summary>
public class SaveSubcontractorRequest
{
}

/// <summary>Obowiązek z umowy głównej przeniesiony do umowy podwykonawczej.</summary>
public class FlowDownItemDto
{
}

/// <summary>Pozycja planu umowy podwykonawczej.</summary>
public class SubcontractPlanItemDto
{
}

/// <summary>Przedstawiciel strony.</summary>
public class PersonDto
{
}
