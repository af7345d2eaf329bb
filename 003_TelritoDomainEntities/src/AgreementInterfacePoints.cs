namespace Telrito.Domain.Entities;

/// <summary>
/// Tabela punktów styku (interfejsów między branżami) wyodrębniona z załącznika umowy.
/// Punkty trzymamy relacyjnie (<see cref="AgreementInterfacePoint"/>).
/// </summary>
public class AgreementInterfaceTable
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid AgreementId { get; set; }
    public ContractAgreement Agreement { get; set; } = null!;
    public Guid ContractId { get; set; }

    /// <summary>Załącznik tabeli punktów styku (AttachmentKinds.PunktyStyku).</summary>
    public Guid AttachmentId { get; set; }
    public AgreementAttachment Attachment { get; set; } = null!;

    public string Title { get; set; } = null!;

    /// <summary>JSON z listą branż tabeli.</summary>
    public string TradesJson { get; set; } = "[]";

    /// <summary>
    /// Stored apart from OurTradesJson so the origin of the "our trades" list can be shown.
    /// </summary>
    public string? OurTradesSource { get; set; }

    /// <summary>Liczba punktów w tabeli.</summary>
    public int PointCount { get; set; }

    /// <summary>JSON z listą naszych branż.</summary>
    public string OurTradesJson { get; set; } = "[]";

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>
/// Jeden punkt styku z tabeli załącznika.
/// </summary>
public class AgreementInterfacePoint
{
    public Guid Id { get; set; } = Guid.NewGuid();
    /// <summary>
    /// AgreementId and ContractId repeat the table's values and must be kept equal to them when a
    /// point is written.
    /// </summary>
    public Guid TableId { get; set; }
    public AgreementInterfaceTable Table { get; set; } = null!;

    /// <summary>Denormalizacja — bez join przez tabelę.</summary>
    public Guid AgreementId { get; set; }
    public Guid ContractId { get; set; }

    /// <summary>Numer pozycji z załącznika (np. "A.1.3").</summary>
    public string ItemNo { get; set; } = string.Empty;

    public string Section { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;

    /// <summary>
    /// Three states: true ours, false not ours, null not yet decided.
    /// </summary>
    public bool? Ours { get; set; }

    /// <summary>JSON [{key,text}] — oznaczenia punktu.</summary>
    public string MarksJson { get; set; } = "[]";
    public string? Remarks { get; set; }
    /// <summary>
    /// Page is required here, unlike the nullable page ranges on clauses and attachments.
    /// </summary>
    public int Page { get; set; }

    /// <summary>Kolejność w tabeli.</summary>
    public int SortOrder { get; set; }
}
