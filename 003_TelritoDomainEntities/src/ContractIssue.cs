namespace Telrito.Domain.Entities;

/// <summary>
/// Sprawa = jeden temat w umowie, trwale. Ten sam temat, nazwany inaczej,
/// trafia w tę samą sprawę.
/// </summary>
public class ContractIssue
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;

    public string Name { get; set; } = string.Empty;        // nazwa ostatnio widziana
    /// <summary>
    /// Kept next to Name so that the same topic named differently can be matched to one issue. Name
    /// changes to the latest wording; this key stays the same.
    /// </summary>
    public string NormalizedName { get; set; } = string.Empty;

    public Guid? ParentId { get; set; }
    public ContractIssue? Parent { get; set; }
    /// <summary>
    /// Depth and Path must be kept in line with ParentId. A root issue has depth 0 and a path like
    /// "/temat".
    /// </summary>
    public int Depth { get; set; }
    public string Path { get; set; } = string.Empty;        // "/temat/podtemat"

    /// <summary>
    /// Earlier names are kept here so they still find this issue after Name changes.
    /// </summary>
    public string? AliasesJson { get; set; }                 // inne nazwy, jakimi temat wołano
    public DateOnly? FirstSeenAt { get; set; }
    public DateOnly? LastSeenAt { get; set; }
    /// <summary>
    /// A running count of IssueMention rows, stored here so it does not have to be recounted.
    /// </summary>
    public int MentionCount { get; set; }

    /// <summary>
    /// Only issues with this flag set use the Collect* filters below.
    /// </summary>
    public bool IsCollecting { get; set; }

    public string? Definition { get; set; }

    /// <summary>Od kiedy (włącznie) dokumenty tej sprawy są zbierane. Pusty = cała historia.</summary>
    public DateOnly? CollectSince { get; set; }

    /// <summary>Strona, której dokumenty są zbierane. Pusty = dowolna strona.</summary>
    public string? CollectPartyRole { get; set; }

    public Guid? CollectingSetByUserId { get; set; }

    public int EntryCount { get; set; }

    /// <summary>Klucz ikony na karcie (TopicIcons).</summary>
    public string? Icon { get; set; }

    public string? SummaryText { get; set; }
    public DateTime? SummaryAt { get; set; }
    /// <summary>
    /// The number of entries at the time the summary was written. Compare it with EntryCount to see
    /// whether the summary is out of date.
    /// </summary>
    public int SummaryEntryCount { get; set; }
    public bool SummaryIsAi { get; set; }

    /// <summary>
    /// Null means the issue is still open.
    /// </summary>
    public DateTime? ClosedAt { get; set; }

    public DateTime? LastCheckedAt { get; set; }
    public int CheckedCount { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}
