/*
 * Stores one numbered revision of an amendment's text, with who wrote it and where it came from.
 * AuthorSide defaults to AmendmentSides.My and Source defaults to AmendmentVersionSources.Manual.
 * Both are plain strings that the entity does not check.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Wersja treści aneksu — kolejne edycje (ręczne, z pliku, wygenerowane, z czatu).
/// </summary>
public class AmendmentVersion
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid AmendmentId { get; set; }
    public AgreementAmendment Amendment { get; set; } = null!;
    /// <summary>
    /// AgreementAmendment.CurrentVersionNo and AmendmentOperation.VersionNo refer to a version by
    /// this number, not by Id.
    /// </summary>
    public int No { get; set; }
    public string AuthorSide { get; set; } = AmendmentSides.My;
    public string? AuthorName { get; set; }
    /// <summary>Źródło edycji (<see cref="AmendmentVersionSources"/>).</summary>
    public string Source { get; set; } = AmendmentVersionSources.Manual;
    public Guid? SourceFileId { get; set; }
    public ProjectFile? SourceFile { get; set; }
    /// <summary>Treść aneksu w tej wersji.</summary>
    public string Text { get; set; } = string.Empty;
    public string? FileRevisionsJson { get; set; }
    public string? EditsJson { get; set; }
    public string? Note { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public Guid? CreatedByUserId { get; set; }
}

public static class AmendmentVersionSources
{
    public const string Generated = "Generated";
    public const string Chat = "Chat";
    public const string Manual = "Manual";
    public const string File = "File";
    public const string ProposalAccepted = "ProposalAccepted";

    /// <summary>
    /// An unknown or null source is shown as "-".
    /// </summary>
    public static string Label(string? s) => s switch
    {
        Generated => "wygenerowana z założeń",
        Chat => "poprawka z czatu",
        Manual => "edycja ręczna",
        File => "z pliku",
        ProposalAccepted => "przyjęta propozycja analizy",
        _ => "-"
    };
}
