/*
 * Holds the saved state of one negotiated document attached to an agreement, along with the string
 * constants its fields take. The entity keeps its kind, status, origin and review state as plain
 * strings seeded from those constants, so a value is only checked where NegotiatedKinds.IsValid or
 * AmendmentSides.IsValid is called. NegotiatedKinds also maps a document kind onto an
 * AgreementKinds value. Zlecenie maps to AgreementKinds.Zlecenie, and every other input, null
 * included, maps to AgreementKinds.Podwykonawcza. This mapping is needed because the two classes
 * use different strings for the subcontract kind ("UmowaPodwykonawcza" versus "Podwykonawcza").
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Negocjowany dokument do umowy: aneks, umowa podwykonawcza albo zlecenie
/// (<see cref="NegotiatedKinds"/>), z wersjami, operacjami i uwagami.
/// </summary>
public class AgreementAmendment
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid AgreementId { get; set; }
    public ContractAgreement Agreement { get; set; } = null!;
    public Guid ContractId { get; set; }
    public int Number { get; set; }
    public string? Title { get; set; }
    public string Kind { get; set; } = NegotiatedKinds.Aneks;
    public Guid? SubcontractorId { get; set; }
    public Guid? TemplateId { get; set; }
    public string? SubcontractPlanJson { get; set; }
    public Guid? DraftFileId { get; set; }
    public string Status { get; set; } = AmendmentStatus.Szkic;
    public string Origin { get; set; } = AmendmentOrigins.Generated;
    public string? PlanJson { get; set; }
    /// <summary>Numer bieżącej wersji (<see cref="AmendmentVersion"/>).</summary>
    public int CurrentVersionNo { get; set; }
    public string? Stage { get; set; }
    public string? Error { get; set; }
    public string ReviewStatus { get; set; } = AmendmentReviewStatus.None;
    public string? ReviewJson { get; set; }
    /// <summary>
    /// Unlike the neighbouring status fields, WriteStatus and ApplyStatus start from a bare "None"
    /// literal, and no constants class in this code backs them.
    /// </summary>
    public string WriteStatus { get; set; } = "None";
    public string ApplyStatus { get; set; } = "None";
    public DateOnly? SignedDate { get; set; }
    public DateOnly? EffectiveFrom { get; set; }
    public Guid? SignedFileId { get; set; }
    public ProjectFile? SignedFile { get; set; }
    public DateTime? AppliedAt { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public Guid? CreatedByUserId { get; set; }
}

public static class NegotiatedKinds
{
    public const string Aneks = "Aneks";
    public const string UmowaPodwykonawcza = "UmowaPodwykonawcza";
    public const string Zlecenie = "Zlecenie";

    public static bool IsValid(string? k) => k is Aneks or UmowaPodwykonawcza or Zlecenie;
    public static bool IsAgreement(string? k) => k is UmowaPodwykonawcza or Zlecenie;
    /// <summary>
    /// Any unrecognised or null kind is labelled "aneks", so a bad value is displayed as an
    /// amendment instead of raising an error.
    /// </summary>
    public static string Label(string? k) => k switch
    {
        UmowaPodwykonawcza => "umowa podwykonawcza",
        Zlecenie => "zlecenie",
        _ => "aneks"
    };
    /// <summary>Rodzaj umowy (<see cref="AgreementKinds"/>) powstającej z dokumentu.</summary>
    public static string AgreementKind(string? k) => k == Zlecenie ? AgreementKinds.Zlecenie : AgreementKinds.Podwykonawcza;
}

public static class AmendmentSides
{
    public const string My = "My";
    public const string DrugaStrona = "DrugaStrona";

    public static bool IsValid(string? s) => s is My or DrugaStrona;
    /// <summary>
    /// Anything other than an exact DrugaStrona, null included, is labelled "my".
    /// </summary>
    public static string Label(string? s) => s == DrugaStrona ? "druga strona" : "my";
}
