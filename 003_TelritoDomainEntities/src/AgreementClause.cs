/*
 * Models one clause of an agreement and the fixed set of topic kinds a clause can carry. Clauses
 * form a tree through Level, ParentClauseId and SortOrder. A clause that is replaced is linked to
 * its successor through the supersede fields and SupersededAt rather than being overwritten. The
 * kinds are stored in KindsJson as JSON text, and ClauseKinds.Labels is the single list that both
 * IsValid and Label read.
 */
using System.Collections.Generic;

namespace Telrito.Domain.Entities;

/// <summary>
/// Klauzula (postanowienie) umowy (<see cref="ContractAgreement"/>): drzewo nagłówków,
/// streszczenie, rodzaje i embedding. Fakty (<see cref="AgreementFact"/>) wskazują na nią przez ClauseId.
/// </summary>
public class AgreementClause
{
    /// <summary>
    /// Id has no initializer, so a new clause holds Guid.Empty until the caller assigns one.
    /// </summary>
    public Guid Id { get; set; }
    public Guid AgreementId { get; set; }
    public ContractAgreement Agreement { get; set; } = null!;
    public Guid ContractId { get; set; }
    public int Level { get; set; }
    public string Ref { get; set; } = string.Empty;
    public int SortOrder { get; set; }
    public Guid? ParentClauseId { get; set; }
    public Guid? AttachmentId { get; set; }
    public int? PartNo { get; set; }
    public Guid? SourceFileId { get; set; }
    public string Text { get; set; } = string.Empty;
    public string? Heading { get; set; }
    public string? Summary { get; set; }
    public byte[]? Embedding { get; set; }
    public Guid? AmendmentId { get; set; }
    public Guid? SupersedesClauseId { get; set; }
    public Guid? SupersededByClauseId { get; set; }
    public DateTime? SupersededAt { get; set; }
    public bool Deleted { get; set; }
    /// <summary>JSON z rodzajami klauzuli (<see cref="ClauseKinds"/>).</summary>
    public string? KindsJson { get; set; }

    public int? PageFrom { get; set; }
    public int? PageTo { get; set; }
}

public static class ClauseKinds
{
    public const string Finanse = "Finanse";
    public const string Terminy = "Terminy";
    public const string Kary = "Kary";
    public const string ObowiazkiNasze = "ObowiazkiNasze";
    public const string ObowiazkiZamawiajacego = "ObowiazkiZamawiajacego";
    public const string Odbiory = "Odbiory";
    public const string Gwarancja = "Gwarancja";
    public const string Zabezpieczenia = "Zabezpieczenia";
    public const string Podwykonawcy = "Podwykonawcy";
    public const string Ubezpieczenia = "Ubezpieczenia";
    public const string ZmianyUmowy = "ZmianyUmowy";
    public const string Odstapienie = "Odstapienie";
    public const string Inne = "Inne";

    /// <summary>
    /// Keys use the default ordinal, case-sensitive string comparison, so "finanse" is not a valid
    /// kind. Adding a kind means adding both a constant and an entry here, because validation and
    /// labelling both come from this dictionary.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Finanse] = "Finanse i płatności",
        [Terminy] = "Terminy",
        [Kary] = "Kary umowne",
        [ObowiazkiNasze] = "Obowiązki wykonawcy",
        [ObowiazkiZamawiajacego] = "Obowiązki zamawiającego",
        [Odbiory] = "Odbiory",
        [Gwarancja] = "Gwarancja i rękojmia",
        [Zabezpieczenia] = "Zabezpieczenia i kaucje",
        [Podwykonawcy] = "Podwykonawcy",
        [Ubezpieczenia] = "Ubezpieczenia",
        [ZmianyUmowy] = "Zmiany umowy",
        [Odstapienie] = "Odstąpienie i rozwiązanie",
        [Inne] = "Inne"
    };

    /// <summary>
    /// The null check comes first because Dictionary.ContainsKey throws on a null key.
    /// </summary>
    public static bool IsValid(string? kind) => kind is not null && Labels.ContainsKey(kind);
    /// <summary>
    /// A null or unknown kind falls back to the Inne label. That lookup cannot throw, because Inne
    /// is one of the keys of Labels.
    /// </summary>
    public static string Label(string? kind) => kind is not null && Labels.TryGetValue(kind, out var l) ? l : Labels[Inne];
}
