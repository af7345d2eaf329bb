/*
 * Stores requirement rows for a request and the compliance rows that set offers against them. Each
 * TelritoRequirement is a ParamKey, Operator and Value condition with an optional unit and source
 * quote. Each TelritoComplianceRow joins one requirement, and optionally an item, to an offered
 * value and a verdict code from ComplianceVerdicts.
 */
namespace Telrito.Domain.Entities;

public class TelritoRequirement
{
    public Guid Id { get; set; }
    public Guid RequestId { get; set; }
    public string ParamKey { get; set; } = string.Empty;
    /// <summary>
    /// Operator defaults to "=" and Mandatory to true, so a bare requirement is a mandatory
    /// condition with operator "=".
    /// </summary>
    public string Operator { get; set; } = "=";
    public string Value { get; set; } = string.Empty;
    public string? Unit { get; set; }
    public bool Mandatory { get; set; } = true;
    public Guid? SourceDocumentId { get; set; }
    public string? SourceLocator { get; set; }
    public string? Quote { get; set; }
    public bool Verified { get; set; }
    public int SortOrder { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public TelritoRequest Request { get; set; } = null!;
}

public class TelritoComplianceRow
{
    public Guid Id { get; set; }
    public Guid RequestId { get; set; }
    public Guid RequirementId { get; set; }
    public Guid? ItemId { get; set; }
    public string? OfferedValue { get; set; }
    public string? OfferedUnit { get; set; }
    public Guid? OfferedSourceDocumentId { get; set; }
    public string? OfferedSourceLocator { get; set; }
    public string? OfferedQuote { get; set; }
    /// <summary>
    /// New rows start as DoWeryfikacji with DecidedBy "Code"; DecidedByUserId stays null unless
    /// set.
    /// </summary>
    public string Verdict { get; set; } = ComplianceVerdicts.ToVerify;
    public string? Rationale { get; set; }
    public string DecidedBy { get; set; } = "Code";
    public Guid? DecidedByUserId { get; set; }
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public TelritoRequest Request { get; set; } = null!;
    public TelritoRequirement Requirement { get; set; } = null!;
}

public static class ComplianceVerdicts
{
    /// <summary>
    /// Stored codes are ASCII spellings such as "Spelnia", while Labels supplies the forms with
    /// diacritics, such as "Spełnia".
    /// </summary>
    public const string Meets = "Spelnia";
    public const string Fails = "NieSpelnia";
    public const string Equivalent = "Rownowazne";
    public const string ToVerify = "DoWeryfikacji";

    public static readonly Dictionary<string, string> Labels = new()
    {
        [Meets] = "Spełnia",
        [Fails] = "Nie spełnia",
        [Equivalent] = "Równoważne",
        [ToVerify] = "Do weryfikacji"
    };
}
