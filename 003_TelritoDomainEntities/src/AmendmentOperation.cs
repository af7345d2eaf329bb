namespace Telrito.Domain.Entities;

/// <summary>
/// Aneks jako GRAF operacji: jedna operacja = jedna
/// zmiana konkretnego miejsca umowy.
/// </summary>
public class AmendmentOperation
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid AmendmentId { get; set; }
    public AgreementAmendment Amendment { get; set; } = null!;
    /// <summary>Wersja aneksu, do której należy operacja (patrz <see cref="AmendmentVersion"/>).</summary>
    public int VersionNo { get; set; }
    /// <summary>
    /// Ordinal orders operations within one VersionNo; each version holds its own set.
    /// </summary>
    public int Ordinal { get; set; }

    /// <summary>Rodzaj operacji (<see cref="AmendmentOperationKinds"/>).</summary>
    public string Kind { get; set; } = AmendmentOperationKinds.Free;
    /// <summary>Nr/Ref miejsca w umowie: "Art. 5 ust. 1", "§ 12 pkt 2", "Załącznik Nr 3a".</summary>
    public string? TargetRef { get; set; }
    /// <summary>Klauzula umowy, na którą wskazuje operacja; NULL = nie dopasowano.</summary>
    public Guid? TargetClauseId { get; set; }
    /// <summary>Sposób dopasowania klauzuli (diagnostyka).</summary>
    public string? MatchedBy { get; set; }
    /// <summary>Nr/Ref nowej klauzuli.</summary>
    public string? NewRef { get; set; }
    /// <summary>
    /// AttachmentNumber and AttachmentSuffix follow the attachment Number/Suffix scheme, e.g. 3 and
    /// "a" for attachment 3a.
    /// </summary>
    public int? AttachmentNumber { get; set; }
    public string? AttachmentSuffix { get; set; }
    public Guid? AttachmentFileId { get; set; }

    public string? OldText { get; set; }
    public string? NewText { get; set; }
    /// <summary>Dosłowny cytat wskazywanego miejsca.</summary>
    public string? Quote { get; set; }
    /// <summary>
    /// Confirmed marks an operation accepted by a person; Boilerplate marks one that does not
    /// change an agreement provision.
    /// </summary>
    public bool Confirmed { get; set; }
    public bool Boilerplate { get; set; }
    public string? Note { get; set; }

    /// <summary>
    /// Both JSON lists are stored as raw text and are not checked in this class.
    /// </summary>
    public string? AffectedFactIdsJson { get; set; }
    public string? CrossRefsJson { get; set; }
}

public static class AmendmentOperationKinds
{
    public const string Replace = "Replace";
    public const string ReplaceWords = "ReplaceWords";
    public const string Add = "Add";
    public const string Delete = "Delete";
    public const string ReplaceAttachment = "ReplaceAttachment";
    public const string AddAttachment = "AddAttachment";
    public const string Free = "Free";

    /// <summary>
    /// The parameter is non-nullable here, unlike the other Label helpers; unknown kinds give "-".
    /// </summary>
    public static string Label(string k) => k switch
    {
        Replace => "nowe brzmienie zapisu",
        ReplaceWords => "podmiana wyrazów",
        Add => "dodanie zapisu",
        Delete => "skreślenie zapisu",
        ReplaceAttachment => "nowa treść załącznika",
        AddAttachment => "nowy załącznik",
        Free => "postanowienie własne aneksu",
        _ => "-"
    };
}
