namespace Telrito.Domain.Entities;

/// <summary>
/// Jedna karta (oświadczenie) danego materiału w danym projekcie, wypełniana kreatorem.
/// </summary>
public class TelritoRequest
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Guid? TemplateId { get; set; }

    /// <summary>
    /// Number is the internal sequence. DisplayNumber, if set, is the text shown to users.
    /// </summary>
    public int Number { get; set; }
    public string? DisplayNumber { get; set; }
    /// <summary>
    /// Goes up with each generation, matching the TelritoRevision rows for this card.
    /// </summary>
    public int Revision { get; set; }

    /// <summary>Grupa robót (wykonawca / branża).</summary>
    public string? WorkGroup { get; set; }
    /// <summary>Cel tego oświadczenia.</summary>
    public string? Purpose { get; set; }
    /// <summary>Miejsce wbudowania materiału.</summary>
    public string? Location { get; set; }
    public decimal? Quantity { get; set; }
    public string? Unit { get; set; }

    /// <summary>Referencja do rysunku.</summary>
    public string? DrawingRef { get; set; }
    /// <summary>STWiOR.</summary>
    public string? StwiorbRef { get; set; }
    /// <summary>Przedmiar.</summary>
    public string? BoqRef { get; set; }
    public string? AestheticsNote { get; set; }
    public string? SamplesNote { get; set; }
    public string? OtherNote { get; set; }

    public string? ComplianceContract { get; set; }
    public string? ComplianceDesign { get; set; }
    public string? ComplianceStwiorb { get; set; }
    public string? ComplianceOther { get; set; }

    /// <summary>
    /// JSON text. It is not parsed or validated here.
    /// </summary>
    public string? SignatoriesJson { get; set; }

    /// <summary>Pomijane kroki kreatora, np. ["formal"]. null traktowany jako pusta lista.
    /// JSON array stringów.</summary>
    public string? WizardDoneJson { get; set; }
    /// <summary>
    /// JSON with the free-form state of the wizard. Its shape is up to the code that writes it.
    /// </summary>
    public string? WizardDataJson { get; set; }


    /// <summary>
    /// Must be one of the WizardSteps constants. A new card starts at the first step in
    /// WizardSteps.Order.
    /// </summary>
    public string WizardStep { get; set; } = WizardSteps.Material;
    /// <summary>
    /// Must be one of the TelritoStatus constants. Editability is checked against TelritoStatus.Editable.
    /// </summary>
    public string Status { get; set; } = TelritoStatus.Draft;

    /// <summary>
    /// Pole opisowe do statusu, nie nowy status.
    /// </summary>
    public string? StatusNote { get; set; }

    /// <summary>Tryb karty: Single = jedna karta.</summary>
    public string Kind { get; set; } = "Single";

    /// <summary>Ścieżka wygenerowanej karty (DOCX).</summary>
    public string? GeneratedDocxPath { get; set; }
    public string? GeneratedPdfPath { get; set; }

    /// <summary>Paczka dowodów do wydruku (PDF): karta + załączniki.</summary>
    public string? PackagePdfPath { get; set; }
    /// <summary>
    /// The hash and page count describe the file at PackagePdfPath. Update them whenever the
    /// package is regenerated.
    /// </summary>
    public string? PackageSha256 { get; set; }
    public int? PackagePageCount { get; set; }
    public DateTime? GeneratedAt { get; set; }

    /// <summary>
    /// Snapshot modelu karty — JSON.
    /// </summary>
    public string? CardModelJson { get; set; }

    public DateTime? SubmittedAt { get; set; }
    public Guid? SubmittedToPartyId { get; set; }
    /// <summary>
    /// The due date only, with no time of day. The other timestamps are in UTC.
    /// </summary>
    public DateOnly? DueDate { get; set; }
    public DateTime? DecisionAt { get; set; }
    public DateTime? ArchivedAt { get; set; }
    public Guid? ArchivedByUserId { get; set; }

    public Guid CreatedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    public Contract Contract { get; set; } = null!;
    public CardTemplate? Template { get; set; }
    public List<TelritoItem> Items { get; set; } = new();
    public List<TelritoAttachment> Attachments { get; set; } = new();
    public List<TelritoRequirement> Requirements { get; set; } = new();
    public List<TelritoComplianceRow> ComplianceRows { get; set; } = new();
}

public static class TelritoStatus
{
    public const string Draft = "Draft";
    public const string Collecting = "Collecting";
    public const string Review = "Review";
    public const string Generated = "Generated";
    public const string Submitted = "Submitted";
    public const string Approved = "Approved";
    public const string ApprovedWithNotes = "ApprovedWithNotes";
    public const string Rejected = "Rejected";
    public const string Cancelled = "Cancelled";

    /// <summary>Stany, w których kartę można edytować.</summary>
    public static readonly string[] Editable =
    {
        Draft, Collecting, Review, Generated,
    };
}

public static class WizardSteps
{
    public const string Material = "material";
    public const string Composition = "composition";
    public const string Context = "context";
    public const string Inputs = "inputs";
    public const string Requirements = "requirements";
    public const string Gaps = "gaps";
    public const string Verify = "verify";
    public const string Formal = "formal";
    public const string Generate = "generate";
    public const string Submit = "submit";

    /// <summary>
    /// The order of the wizard. Moving to the next or previous step depends on the position in this
    /// array, so new steps must be inserted where they belong.
    /// </summary>
    public static readonly string[] Order =
    {
        Material, Composition, Context, Inputs, Requirements, Gaps, Verify, Formal, Generate, Submit,
    };

    /// <summary>
    /// Mutable Dictionary. Anything that writes to it changes the labels for the whole process.
    /// </summary>
    public static readonly Dictionary<string, string> Labels = new()
    {
        [Material] = "Materiał",
        [Composition] = "Pojedynczy / system",
        [Context] = "Wbudowanie",
        [Inputs] = "Materiały wejściowe",
        [Requirements] = "Wymagania projektowe",
        [Gaps] = "Braki",
        [Verify] = "Weryfikacja",
        [Formal] = "Dane formalne",
        [Generate] = "Generacja",
        [Submit] = "Złożenie",
    };
}
