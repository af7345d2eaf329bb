/*
 * Models a contract's letter registry: totals and a next deadline over a list of letter rows, a
 * mail review item with attachments, and the full letter. The full letter carries its response
 * deadline, risks, analysis state, situation, advice, reply analysis, claims, thread and linked
 * issues. Advice is nested: LetterAdviceDto holds one stance per claim, and each stance has
 * arguments, counterarguments and an optional fallback. StanceStrength is the only type with
 * behaviour; it holds the three stance codes, their display labels and a validity check. Many
 * fields come in pairs of a code and a label, such as Kind and KindLabel.
 */
using System;
using System.Collections.Generic;

namespace Telrito.Application.DTOs;

public class LetterRegistryDto
{
    public int TotalCount { get; set; }

    public int AwaitingCount { get; set; }

    public int OverdueCount { get; set; }

    /// <summary>
    /// NextDeadline is nullable, so a registry can report no deadline at all.
    /// </summary>
    public DateOnly? NextDeadline { get; set; }

    public List<LetterListItemDto> Items { get; set; } = [];
}

public class LetterListItemDto
{
    public Guid Id { get; set; }

    public string Direction { get; set; } = string.Empty;
    public string Channel { get; set; } = string.Empty;
    public string RegistryLabel { get; set; } = string.Empty;
    public DateOnly? LetterDate { get; set; }
    public DateOnly? ReceivedOrSentOn { get; set; }
    public string? TheirRef { get; set; }
    public string? OurRef { get; set; }
    public string? OtherParty { get; set; }
    public string? OtherPartyRole { get; set; }
    public string? Kind { get; set; }
    public string? KindLabel { get; set; }
    public string Subject { get; set; } = string.Empty;

    public string ResponseStatus { get; set; } = string.Empty;
    public string ResponseStatusLabel { get; set; } = string.Empty;
    /// <summary>
    /// ResponseRequired is a bool? with three states: true, false, or null when unset.
    /// </summary>
    public bool? ResponseRequired { get; set; }
    public DateOnly? ResponseDeadline { get; set; }
    public string? DeadlineSource { get; set; }

    /// <summary>
    /// DaysToDeadline is nullable and is stored apart from Overdue. Both are plain values and are
    /// not computed in this type.
    /// </summary>
    public int? DaysToDeadline { get; set; }
    public bool Overdue { get; set; }

    public string AnalysisStatus { get; set; } = string.Empty;
    public Guid? SourceFileId { get; set; }
    public string? SourceFileName { get; set; }

    public Guid? InReplyToLetterId { get; set; }

    public int ClaimCount { get; set; }
    public int GroundedClaimCount { get; set; }
    public int RiskCount { get; set; }
    public bool HasReply { get; set; }

    public string? Headline { get; set; }
    public string? Preview { get; set; }
}

public class LetterMailReviewItemDto
{
    public Guid Id { get; set; }
    public string RegistryLabel { get; set; } = string.Empty;
    public string? OtherParty { get; set; }
    public string? KindLabel { get; set; }
    public string Subject { get; set; } = string.Empty;
    public DateOnly? ReceivedOrSentOn { get; set; }
    public DateOnly? ResponseDeadline { get; set; }
    public string? DeadlineSourceLabel { get; set; }
    public string ResponseStatusLabel { get; set; } = string.Empty;
    public bool? ResponseRequired { get; set; }
    public Guid? MailMessageId { get; set; }
    public bool Suspicious { get; set; }
    public string? Headline { get; set; }
    public string? Preview { get; set; }
    public string? Summary { get; set; }
    public bool SummaryIsAi { get; set; }
    public string Why { get; set; } = string.Empty;
    public List<string> KeyPoints { get; set; } = [];
    public List<LetterMailAttachmentDto> Attachments { get; set; } = [];

    public Guid? SourceFileId { get; set; }

    public string? SourceFileName { get; set; }
}

public class LetterMailAttachmentDto
{
    public Guid Id { get; set; }
    public string FileName { get; set; } = string.Empty;
    public string? ContentType { get; set; }
}

public class LetterDto
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }

    public string Direction { get; set; } = string.Empty;
    /// <summary>
    /// RegistryNo and RegistryYear are plain ints next to the RegistryLabel string. This type does
    /// not build the label from them.
    /// </summary>
    public int RegistryNo { get; set; }
    public int RegistryYear { get; set; }
    public string RegistryLabel { get; set; } = string.Empty;
    public DateOnly? LetterDate { get; set; }
    public DateOnly? ReceivedOrSentOn { get; set; }
    public string? TheirRef { get; set; }
    public string? OurRef { get; set; }
    public string? OtherParty { get; set; }
    public string? OtherPartyRole { get; set; }
    public string? OtherPartyRoleLabel { get; set; }
    public string? Kind { get; set; }
    public string? KindLabel { get; set; }
    public string Subject { get; set; } = string.Empty;

    public bool? ResponseRequired { get; set; }
    public string? ResponseRequiredSource { get; set; }
    public string? ResponseRequiredReason { get; set; }
    public DateOnly? ResponseDeadline { get; set; }
    public string? DeadlineSource { get; set; }
    public string? DeadlineSourceLabel { get; set; }
    /// <summary>
    /// DeadlineQuote and DeadlineClauseId are both optional, so a deadline can be stored without
    /// quoted text or a linked clause.
    /// </summary>
    public string? DeadlineQuote { get; set; }

    public Guid? DeadlineClauseId { get; set; }
    public string ResponseStatus { get; set; } = string.Empty;
    public string ResponseStatusLabel { get; set; } = string.Empty;
    public int? DaysToDeadline { get; set; }
    public bool Overdue { get; set; }

    public List<LetterRiskDto> Risks { get; set; } = [];

    public string AnalysisStatus { get; set; } = string.Empty;
    public string? Stage { get; set; }
    public string? Error { get; set; }
    public bool AnalyzedWithoutAgreement { get; set; }
    public DateTime? AnalyzedAt { get; set; }
    public int TextLength { get; set; }
    public Guid? SourceFileId { get; set; }
    public string? SourceFileName { get; set; }

    /// <summary>
    /// Situation, Advice and Reply are nullable objects, unlike the lists below, which start empty.
    /// Check them for null before reading their fields.
    /// </summary>
    public LetterSituationDto? Situation { get; set; }
    public LetterAdviceDto? Advice { get; set; }
    public LetterReplyAnalysisDto? Reply { get; set; }
    public List<LetterClaimDto> Claims { get; set; } = [];
    public List<LetterThreadItemDto> Thread { get; set; } = [];
    public List<LetterIssueRefDto> Issues { get; set; } = [];
}

public class LetterRiskDto
{
    public string Label { get; set; } = string.Empty;
    public string? Basis { get; set; }
    public string Weight { get; set; } = string.Empty;
    public string? Detail { get; set; }
    public string? Horizon { get; set; }
    public string? Quote { get; set; }
    public string? ClauseRef { get; set; }
    public Guid? ClauseId { get; set; }
    /// <summary>
    /// Verified is a plain bool and is false when unset.
    /// </summary>
    public bool Verified { get; set; }
}

public class LetterSituationDto
{
    public string Evidence { get; set; } = string.Empty;
    public string Urgency { get; set; } = string.Empty;
    public List<string> Risks { get; set; } = [];
    public List<string> Implications { get; set; } = [];
    public List<string> Questions { get; set; } = [];
    public List<string> Load { get; set; } = [];
}

public class LetterAdviceDto
{
    public string Evidence { get; set; } = string.Empty;
    public string Urgency { get; set; } = string.Empty;
    public string NextStep { get; set; } = string.Empty;
    public List<LetterAdviceStanceDto> Stances { get; set; } = [];
    public LetterFallbackDto? Fallback { get; set; }
}

public class LetterAdviceStanceDto
{
    /// <summary>
    /// ClaimId, ClaimLabel and Ordinal are set independently. Nothing in this type checks that they
    /// describe the same claim.
    /// </summary>
    public Guid ClaimId { get; set; }
    public string ClaimLabel { get; set; } = string.Empty;
    public int Ordinal { get; set; }
    /// "Mocne" | "DoObrony" | "Ryzykowne".
    public string Stance { get; set; } = string.Empty;
    public List<LetterArgumentDto> Arguments { get; set; } = [];
    public List<string> Counterarguments { get; set; } = [];
    public string? Strength { get; set; }
    public string? Weakness { get; set; }
    /// <summary>
    /// Each stance may carry its own Fallback, separate from the advice-wide Fallback on
    /// LetterAdviceDto.
    /// </summary>
    public LetterFallbackDto? Fallback { get; set; }
}

public class LetterFallbackDto
{
    public string Stance { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public string? Cost { get; set; }
}

/// <summary>
/// Holds the three stance codes as string constants, with a map from each code to its lower-case
/// display label.
/// </summary>
public static class StanceStrength
{
    public const string Mocne = "Mocne";
    public const string DoObrony = "DoObrony";
    public const string Ryzykowne = "Ryzykowne";

    /// <summary>
    /// Keyed by the constants above, using the dictionary's default case-sensitive string comparer,
    /// and exposed only as IReadOnlyDictionary. For example, Labels[DoObrony] gives "do obrony".
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Mocne] = "mocne",
        [DoObrony] = "do obrony",
        [Ryzykowne] = "ryzykowne",
    };

    /// <summary>
    /// Returns false for null before the lookup, because ContainsKey throws on a null key.
    /// Otherwise it returns true only for an exact code. For example, IsValid("DoObrony") is true,
    /// while IsValid("do obrony") and IsValid("mocne") are false, because labels are not keys and
    /// matching is case-sensitive.
    /// </summary>
    public static bool IsValid(string s) => s != null && Labels.ContainsKey(s);
}

public class LetterReplyAnalysisDto
{
    public string Verdict { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public List<string> Standing { get; set; } = [];
    public List<string> ReplyPoints { get; set; } = [];
    public List<string> Overlooked { get; set; } = [];
    public List<string> NewIssues { get; set; } = [];
    public List<string> Agreed { get; set; } = [];
    public List<string> LostGround { get; set; } = [];
    /// <summary>
    /// Called holds per-clause stances as LetterThreadStanceDto objects, unlike the string lists
    /// above it.
    /// </summary>
    public List<LetterThreadStanceDto> Called { get; set; } = [];
}

public class LetterThreadStanceDto
{
    public string ClauseLabel { get; set; } = string.Empty;
    public int Ordinal { get; set; }
    /// <summary>
    /// Stance here is a free string. Nothing in this type checks it against StanceStrength.
    /// </summary>
    public string Stance { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public string? Standing { get; set; }
}

public partial class LetterThreadItemDto
{
    /// <summary>
    /// LetterThreadItemDto is partial, so other declarations of the same class can add members
    /// alongside the fields declared here.
    /// </summary>
    public string DirectionLabel { get; set; } = string.Empty;
    public string Channel { get; set; } = string.Empty;
    public DateOnly? ReceivedOrSentOn { get; set; }

    public string? Note { get; set; }

    public List<string> Alternatives { get; set; } = [];
}

public partial class LetterIssueRefDto
{
    /// <summary>
    /// Also partial. ContractIssueId refers to an issue, and IssueName is carried alongside it.
    /// </summary>
    public Guid ContractIssueId { get; set; }
    public string IssueName { get; set; } = string.Empty;
    public bool StatusDisagreed { get; set; }
}
