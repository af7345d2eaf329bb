/*
 * Data shapes for material cards, passed between the application layer and its clients. A card
 * appears in two sizes: the list item holds summary fields, and the detail type inherits them,
 * adding its full content, wizard state, progress objects, items and attachments. Request types
 * carry edits back, mostly as nullable fields. Completeness, AI review, document hunting and
 * material-library matching each have their own result types. Apart from the computed generation
 * flag, the classes carry no logic.
 */
using System.Text.Json.Serialization;

using Telrito.Application.Services.Interfaces;

namespace Telrito.Application.DTOs;

/// <summary>
/// Summary row of a card. Every field here is also present on CardDetailDto through inheritance, so
/// renaming or removing one changes both shapes.
/// </summary>
public class CardListItemDto
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    /// <summary>Numer w obrębie umowy (liczba kolejna).</summary>
    public int Number { get; set; }
    /// <summary>
    /// Held separately from the integer Number and may be null, so a client cannot assume a display
    /// text exists.
    /// </summary>
    public string? DisplayNumber { get; set; }
    /// <summary>
    /// Kind and Status are free strings with no enum behind them; CreateCardRequest supplies
    /// "Single" as the Kind default.
    /// </summary>
    public string Kind { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public int Revision { get; set; }
    public string? WorkGroup { get; set; }
    public string? Purpose { get; set; }
    public string? MaterialSummary { get; set; }
    public DateOnly? DueDate { get; set; }
    public int AttachmentCount { get; set; }
    /// <summary>
    /// PackageAvailable and CanArchive are plain flags set by whoever builds the DTO; nothing here
    /// derives them from other fields.
    /// </summary>
    public bool PackageAvailable { get; set; }
    public bool Archived { get; set; }
    public bool CanArchive { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
}

/// <summary>
/// Because it extends the list item, a detail instance can be passed wherever a CardListItemDto is
/// expected.
/// </summary>
public class CardDetailDto : CardListItemDto
{
    public Guid? TemplateId { get; set; }
    public string? Location { get; set; }
    public decimal? Quantity { get; set; }
    public string? Unit { get; set; }
    public string? DrawingRef { get; set; }
    public string? StwiorbRef { get; set; }
    public string? BoqRef { get; set; }
    public string? AestheticsNote { get; set; }
    public string? SamplesNote { get; set; }
    public string? OtherNote { get; set; }
    public string? ComplianceContract { get; set; }
    public string? ComplianceDesign { get; set; }
    public string? ComplianceStwiorb { get; set; }
    public string? ComplianceOther { get; set; }
    public string? StatusNote { get; set; }
    /// <summary>
    /// Signatories travel as a raw JSON string and are not parsed here; SaveCardRequest sends the
    /// same string back unchanged in form.
    /// </summary>
    public string? SignatoriesJson { get; set; }
    public DateTime? GeneratedAt { get; set; }
    public int? PackagePageCount { get; set; }
    /// <summary>
    /// Package hash, page count and the generation and decision timestamps are nullable
    /// independently; a consumer must check each one.
    /// </summary>
    public string? PackageSha256 { get; set; }
    public DateTime? SubmittedAt { get; set; }
    public DateTime? DecisionAt { get; set; }
    /// <summary>Bieżący krok kreatora.</summary>
    public string WizardStep { get; set; } = string.Empty;
    /// <summary>Ukończone kroki kreatora.</summary>
    public List<string> WizardDone { get; set; } = new();
    public string ContractName { get; set; } = string.Empty;
    public bool HasActiveTemplate { get; set; }
    public bool CardDocxAvailable { get; set; }
    /// <summary>
    /// Bootstrap, Hunt and Completeness are all nullable, so a detail may omit any of the three
    /// progress or check blocks.
    /// </summary>
    public BootstrapProgressDto? Bootstrap { get; set; }
    public HuntProgressDto? Hunt { get; set; }
    /// <summary>Kompletność karty — braki blokujące, zalecane i spełnione.</summary>
    public CompletenessDto? Completeness { get; set; }
    /// <summary>
    /// Both collections start as empty lists, so a freshly built detail serializes [] rather than
    /// null.
    /// </summary>
    public List<CardItemDto> Items { get; set; } = new();
    public List<CardAttachmentDto> Attachments { get; set; } = new();
}

public class CardItemDto
{
    public Guid Id { get; set; }
    public Guid? ParentItemId { get; set; }
    public int SortOrder { get; set; }
    public Guid? MaterialId { get; set; }
    public string? CatalogNo { get; set; }
    public string? Name { get; set; }
    public decimal? Quantity { get; set; }
    public string? Unit { get; set; }
    public string? Notes { get; set; }
    /// <summary>
    /// Producer, TypeModel and RoleInSystem default to empty strings, so readers get "" rather than
    /// null when no value exists.
    /// </summary>
    public string Producer { get; set; } = string.Empty;
    public string TypeModel { get; set; } = string.Empty;
    public string RoleInSystem { get; set; } = string.Empty;
    /// <summary>Ścieżka kategorii "Rodzina › … › Liść".</summary>
    public string? CategoryPath { get; set; }
    public Guid? CategoryId { get; set; }
}

public class CardAttachmentDto
{
    public Guid Id { get; set; }
    /// <summary>
    /// Nullable link to a CardItemDto Id, which allows an attachment to belong to the card as a
    /// whole.
    /// </summary>
    public Guid? ItemId { get; set; }
    public string DocType { get; set; } = string.Empty;
    public string DocTypeLabel { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string FileName { get; set; } = string.Empty;
    public string Source { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public int SortOrder { get; set; }
    public long FileSize { get; set; }
    public int? PageCount { get; set; }
    // AI analysis fields
    public double? AiConfidence { get; set; }
    public string? DocNumber { get; set; }
    public DateOnly? IssueDate { get; set; }
    public DateOnly? ExpiryDate { get; set; }
    /// <summary>
    /// IsExpired and ExpiresSoon are stored values, not computed from ExpiryDate, so they must be
    /// set together with the dates to stay consistent.
    /// </summary>
    public bool IsExpired { get; set; }
    public bool ExpiresSoon { get; set; }
    public string? Language { get; set; }
    public bool? CrossCheckOk { get; set; }
    public string? CrossCheckReason { get; set; }
    /// <summary>Adres źródłowy dokumentu; null gdy niewykryty.</summary>
    public string? SourceUrl { get; set; }
    public bool AnalysisPending { get; set; }
    public DateTime CreatedAt { get; set; }
}

/// <summary>
/// Postęp wyszukiwania dokumentów dla karty.
/// </summary>
public class HuntProgressDto
{
    /// <summary>
    /// Status defaults to an empty string; Done and Total form a progress counter, and Attached is
    /// counted separately from them.
    /// </summary>
    public string Status { get; set; } = "";
    public int Done { get; set; }
    public int Total { get; set; }
    public int Attached { get; set; }
    public string Message { get; set; } = "";
    public string? Summary { get; set; }
    public DateTime? StartedAt { get; set; }
    public DateTime? FinishedAt { get; set; }
}

public class CardDataSuggestionDto
{
    /// <summary>
    /// Purposes and Locations offer several candidates each, while the other suggestions are single
    /// optional values.
    /// </summary>
    public List<string> Purposes { get; set; } = new();
    public List<string> Locations { get; set; } = new();
    public string? WorkGroup { get; set; }
    public string? Unit { get; set; }
    public string? ComplianceContract { get; set; }
    public string? ComplianceDesign { get; set; }
    public string? ComplianceStwiorb { get; set; }
    public string? AestheticsNote { get; set; }
    public string? SamplesNote { get; set; }
    public string? Note { get; set; }
}

/// <summary>
/// Pojedynczy brak w kompletności karty.
/// </summary>
public class GapDto
{
    /// <summary>
    /// Key identifies the gap; GroupKey in GapWaiverRequest is a separate string, so this code does
    /// not itself tie the two together.
    /// </summary>
    public string Key { get; set; } = string.Empty;
    /// <summary>Etykieta do pokazania operatorowi.</summary>
    public string Label { get; set; } = string.Empty;
    /// <summary>Wszystkie pozycje, których dotyczy brak.</summary>
    public List<Guid> ItemIds { get; set; } = new();
    /// <summary>
    /// The single ItemId and ItemName sit alongside the ItemIds list, so a gap can name one item
    /// while the list covers all of them.
    /// </summary>
    public Guid? ItemId { get; set; }
    public string? ItemName { get; set; }
}

/// <summary>Brak zastrzeżony przez operatora.</summary>
public class WaivedGapDto
{
    /// <summary>
    /// Mirrors GapDto without the ItemIds list and adds the operator's Reason.
    /// </summary>
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public Guid? ItemId { get; set; }
    public string? ItemName { get; set; }
    public string? Reason { get; set; }
}

public class CompletenessDto
{
    /// <summary>Brak braków blokujących i brak blokad.</summary>
    public bool CanGenerate => Blocking.Count == 0 && Blockers.Count == 0;
    public List<GapDto> Blocking { get; set; } = new();
    public List<GapDto> Recommended { get; set; } = new();
    public List<string> Satisfied { get; set; } = new();
    public List<string> Warnings { get; set; } = new();
    public List<WaivedGapDto> Waived { get; set; } = new();
    public List<string> Blockers { get; set; } = new();
}

/// <summary>Zastrzeżenie braku karty lub jego cofnięcie.</summary>
public class GapWaiverRequest
{
    public Guid? ItemId { get; set; }
    public string? Reason { get; set; }
    /// <summary>
    /// One request shape serves both directions: Remove switches it from recording a waiver to
    /// withdrawing one, and Reason matters only when recording.
    /// </summary>
    public bool Remove { get; set; }
    public string GroupKey { get; set; } = string.Empty;
}

public class NumberSuggestionDto
{
    /// <summary>
    /// Suggested is always a string (empty by default); Taken lists values already in use, and
    /// Current is null when none is set.
    /// </summary>
    public string Suggested { get; set; } = string.Empty;
    public List<string> Taken { get; set; } = new();
    public string? Current { get; set; }
    public string? Pattern { get; set; }
}

public class ExtraDocRequest
{
    /// <summary>
    /// Like the waiver request, one DocType plus a Remove flag either adds or drops the extra
    /// document type.
    /// </summary>
    public bool Remove { get; set; }
    public string DocType { get; set; } = string.Empty;
}

public class CreateCardRequest
{
    public Guid ContractId { get; set; }
    /// <summary>
    /// Defaults to "Single" when the client omits Kind; the other fields stay null.
    /// </summary>
    public string Kind { get; set; } = "Single";
    public string? WorkGroup { get; set; }
    public string? Purpose { get; set; }
}

public class SaveCardRequest
{
    /// <summary>
    /// Every field is nullable, so a missing JSON property and an explicit null arrive as the same
    /// value.
    /// </summary>
    public string? WorkGroup { get; set; }
    public string? Purpose { get; set; }
    public string? Location { get; set; }
    public decimal? Quantity { get; set; }
    public string? Unit { get; set; }
    public string? DrawingRef { get; set; }
    public string? StwiorbRef { get; set; }
    public string? BoqRef { get; set; }
    public string? AestheticsNote { get; set; }
    public string? SamplesNote { get; set; }
    public string? OtherNote { get; set; }
    public string? ComplianceContract { get; set; }
    public string? ComplianceDesign { get; set; }
    public string? ComplianceStwiorb { get; set; }
    public string? ComplianceOther { get; set; }
    public string? Kind { get; set; }
    public string? SignatoriesJson { get; set; }
    public string? WizardStep { get; set; }
}

public class SaveItemRequest
{
    /// <summary>
    /// A null Id lets one request shape cover both new and existing items.
    /// </summary>
    public Guid? Id { get; set; }
    public Guid? ParentItemId { get; set; }
    public string? CatalogNo { get; set; }
    public string? Name { get; set; }
    public decimal? Quantity { get; set; }
    public string? Unit { get; set; }
    public string? Notes { get; set; }
    /// <summary>Producent, typ i rola w systemie; RoleInSystem null = bez zmiany.</summary>
    public string Producer { get; set; } = string.Empty;
    public string TypeModel { get; set; } = string.Empty;
    public string? RoleInSystem { get; set; }
    /// <summary>Kategoria z wyboru z listy.</summary>
    public Guid? CategoryId { get; set; }
    /// <summary>Materiał katalogowy z wyboru z listy.</summary>
    public Guid? MaterialId { get; set; }
}

public class SaveAttachmentRequest
{
    public string? Title { get; set; }
    public string? DocType { get; set; }
    public Guid? ItemId { get; set; }
    public int? SortOrder { get; set; }
    public bool? Verified { get; set; }
    /// <summary>
    /// Dates arrive as text while CardAttachmentDto exposes DateOnly, so parsing and handling of
    /// bad formats happen outside this class.
    /// </summary>
    public string? ExpiryDate { get; set; } // "yyyy-MM-dd" or null
    public string? IssueDate { get; set; }   // "yyyy-MM-dd" or null
    public string? DocNumber { get; set; }
}

public class DecisionRequest
{
    /// <summary>
    /// Status is a free string, like the card's own Status field; Note is optional.
    /// </summary>
    public string Status { get; set; } = string.Empty;
    public string? Note { get; set; }
}

/// <summary>
/// Recenzja AI karty: werdykt, ustalenia dotyczące załączników i sugerowane dokumenty.
/// </summary>
public class CardReviewDto
{
    /// <summary>
    /// A newly built review reads "BrakAnalizy" with empty findings until a verdict is set; Error
    /// exists alongside it as a separate field.
    /// </summary>
    public string Verdict { get; set; } = "BrakAnalizy";
    public string? Summary { get; set; }
    public List<CardReviewFindingDto> Findings { get; set; } = new();
    public List<CardReviewSuggestionDto> SuggestedDocs { get; set; } = new();
    public DateTime? ReviewedAt { get; set; }
    public string? Error { get; set; }
}

public class CardReviewFindingDto
{
    /// <summary>
    /// A finding with a null AttachmentId refers to the card rather than to any single attachment.
    /// </summary>
    public Guid? AttachmentId { get; set; }
    public string Severity { get; set; } = "Uwaga";
    public string Text { get; set; } = string.Empty;
}

#region Biblioteka materiałów

/// <summary>Pojedynczy materiał katalogowy.</summary>
public class MaterialDto
{
    public Guid Id { get; set; }
    /// <summary>
    /// TypeModel is the only non-nullable text on a material; manufacturer, catalog number, name
    /// and category may all be absent.
    /// </summary>
    public string TypeModel { get; set; } = string.Empty;
    public string? ManufacturerName { get; set; }
    public string? CatalogNo { get; set; }
    public string? Name { get; set; }
    public Guid? CategoryId { get; set; }
    public string? CategoryPath { get; set; }
}

/// <summary>Dopasowanie materiału z oceną i uzasadnieniem.</summary>
public class MaterialMatchDto
{
    /// <summary>
    /// Initialized to an empty MaterialDto, so Material is never null on a new match even before it
    /// is filled.
    /// </summary>
    public MaterialDto Material { get; set; } = new();
    public double Score { get; set; }
    public string Reason { get; set; } = string.Empty;
}

/// <summary>Wynik dopasowania materiału: lista kandydatów, najlepszy wynik osobno
/// oraz podpowiedź kategorii.</summary>
public class MaterialMatchResultDto
{
    public List<MaterialMatchDto> Candidates { get; set; } = new();
    /// <summary>
    /// Best is a separate nullable field; nothing in this type requires it to appear in Candidates
    /// or forces it to be set when Candidates is non-empty.
    /// </summary>
    public MaterialMatchDto? Best { get; set; }
    public Guid? SuggestedCategoryId { get; set; }
    public string? SuggestedCategoryPath { get; set; }
    public string? Note { get; set; }
    public string? DetectedCatalogNo { get; set; }
    /// <summary>Informacje o materiale znalezione w sieci.</summary>
    public WebMaterialInfoDto? Web { get; set; }
    public string Query { get; set; } = string.Empty;
}

/// <summary>Stan wyszukiwania wariantów materiału.</summary>
public class VariantSearchStateDto
{
    public Guid Id { get; set; }
    public string Query { get; set; } = string.Empty;
    /// <summary><c>"running"</c>/<c>"done"</c>/<c>"failed"</c>.</summary>
    public string Status { get; set; } = "running";
    public List<VariantSearchStepDto> Steps { get; set; } = new();
    public VariantSearchResultDto? Result { get; set; }
    public string? Error { get; set; }
    /// <summary>
    /// Elapsed time is held as a plain int of milliseconds.
    /// </summary>
    public int ElapsedMs { get; set; }
}

/// <summary>Krok wyszukiwania wariantów.</summary>
public class VariantSearchStepDto
{
}

/// <summary>Wynik szukania wariantów producenta.</summary>
public class VariantSearchResultDto
{
    public string Query { get; set; } = string.Empty;
    public List<ProductVariantDto> Variants { get; set; } = new();
    public Guid? SuggestedCategoryId { get; set; }
    public string? SuggestedCategoryPath { get; set; }
    /// <summary>
    /// Refinements is a list of plain strings, empty by default.
    /// </summary>
    public List<string> Refinements { get; set; } = new();
    public string? Note { get; set; }
}

/// <summary>Jeden znaleziony wariant produktu.</summary>
public class ProductVariantDto
{
    public string Name { get; set; } = string.Empty;
    public string? Producer { get; set; }
    public string? CatalogNo { get; set; }
    public string? Description { get; set; }
    public string? Unit { get; set; }
    /// <summary>Pochodzenie wariantu.</summary>
    public string Origin { get; set; } = "sieć";
    public string? SourceUrl { get; set; }
    public Guid? CategoryId { get; set; }
    public string? CategoryPath { get; set; }
    public Guid? MaterialId { get; set; }
}

/// <summary>Producent-kandydat wskazany w wyszukiwaniu.</summary>
public class ProducerCandidateDto
{
    public string Name { get; set; } = string.Empty;
    public string? Hint { get; set; }
    public string? SourceUrl { get; set; }
}

/// <summary>Informacja o materiale wyciągnięta ze strony w sieci.</summary>
public class WebMaterialInfoDto
{
    public string? Producer { get; set; }
    public string? Name { get; set; }
    public string? CatalogNo { get; set; }
    public string? Unit { get; set; }
    public string? Description { get; set; }
    public string? SourceUrl { get; set; }
    /// <summary>
    /// Confidence is a non-nullable double, so an unset value reads as 0 rather than null.
    /// </summary>
    public double Confidence { get; set; }
}

#endregion

/// <summary>Opcje danych karty.</summary>
public class CardDataOptionsDto
{
}

/// <summary>Dokument podpowiedziany przez przegląd karty.</summary>
public class CardReviewSuggestionDto
{
}

/// <summary>Postęp budowania treści karty z wgranych plików.</summary>
public class BootstrapProgressDto
{
}

/// <summary>Wynik pobierania dokumentów dla karty.</summary>
public class HuntResultDto
{
}

/// <summary>Węzeł drzewa kategorii materiałów.</summary>
public class CategoryNodeDto
{
}
