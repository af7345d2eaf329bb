using Telrito.Application.Services.Interfaces;

namespace Telrito.Application.DTOs;

/// <summary>One amendment (aneks) in a list — header fields plus the status fields.</summary>
public class AmendmentListItemDto
{
    public Guid Id { get; set; }
    /// <summary>
    /// Defaults give a new item kind "Aneks" and label "aneks" until they are set otherwise.
    /// </summary>
    public string Kind { get; set; } = "Aneks";
    public string KindLabel { get; set; } = "aneks";
    public int Number { get; set; }
    public string Title { get; set; }
    public Guid AgreementId { get; set; }

    public int CurrentVersionNo { get; set; }
    public string LastAuthorSide { get; set; }
    public string LastAuthorName { get; set; }
    public DateTime? LastVersionAt { get; set; }

    /// <summary>Null when there is no review yet.</summary>
    public string ReviewVerdict { get; set; }

    public int OperationCount { get; set; }
    public int OpenRemarkCount { get; set; }

    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;

    public string Origin { get; set; } = string.Empty;
    public string ReviewStatus { get; set; } = string.Empty;
    public string ApplyStatus { get; set; } = string.Empty;

    public DateOnly? SignedDate { get; set; }
    public DateTime UpdatedAt { get; set; }
}

/// <summary>Amendment with its working text and its change history.</summary>
public class AmendmentDto
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Guid AgreementId { get; set; }
    public string Kind { get; set; } = "Aneks";
    public string KindLabel { get; set; } = "aneks";
    /// <summary>Which party we stand for.</summary>
    public string OurSide { get; set; } = "Wykonawca";
    public int Number { get; set; }
    public string Title { get; set; }

    public Guid? SubcontractorId { get; set; }
    public string SubcontractorName { get; set; }
    public Guid? TemplateId { get; set; }
    public Guid? DraftFileId { get; set; }
    public SubcontractPlanDto SubcontractPlan { get; set; }

    public string AgreementKind { get; set; }
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    public string Origin { get; set; } = string.Empty;

    /// <summary>Obecnie wykonywany etap.</summary>
    public string Stage { get; set; }
    public string Error { get; set; }
    public DateTime? AppliedAt { get; set; }
    public string ReviewStatus { get; set; } = string.Empty;
    public string WriteStatus { get; set; } = string.Empty;
    public string ApplyStatus { get; set; } = string.Empty;

    /// <summary>Signing metadata.</summary>
    public DateOnly? SignedDate { get; set; }
    public DateOnly? EffectiveFrom { get; set; }
    public Guid? SignedFileId { get; set; }
    public string SignedFileName { get; set; }
    public string AgreementNumber { get; set; }
    public string OurParty { get; set; }
    public string OtherParty { get; set; }

    /// <summary>Current version number; Text always holds the latest version.</summary>
    public int CurrentVersionNo { get; set; }

    public AmendmentPlanDto Plan { get; set; }
    public string Text { get; set; } = string.Empty;
    public AmendmentReviewDto Review { get; set; }
    public AmendmentHeaderDto Header { get; set; }
    public List<AmendmentVersionDto> Versions { get; set; } = new();
    public List<AmendmentOperationDto> Operations { get; set; } = new();
    public List<AmendmentRemarkDto> Remarks { get; set; } = new();
    /// <summary>AI is available on this server.</summary>
    public bool AiAvailable { get; set; }
    public DateTime UpdatedAt { get; set; }
}

/// <summary>The part of the text holding the references.</summary>
public class AmendmentHeaderDto
{
    /// <summary>Consecutive annex number within this Contract.</summary>
    public int? AnnexNumber { get; set; }
    public string AgreementNumber { get; set; }

    /// <summary>Date taken from the "z dnia …" formula.</summary>
    public string AgreementDateText { get; set; }
    public string Warning { get; set; }
}

/// <summary>One version of an amendment as it entered the system.</summary>
public class AmendmentVersionDto
{
    public Guid Id { get; set; }
    public int No { get; set; }
    /// <summary>
    /// AuthorSide belongs to each version, so consecutive versions can come from different sides.
    /// </summary>
    public string AuthorSide { get; set; } = string.Empty;
    public string AuthorSideLabel { get; set; } = string.Empty;
    public string Source { get; set; } = string.Empty;
    public string SourceLabel { get; set; } = string.Empty;
    public string AuthorName { get; set; }
    public string Note { get; set; }
    public Guid? SourceFileId { get; set; }
    public string SourceFileName { get; set; }
    /// <summary>
    /// The counts are plain ints and default to 0 when not filled in.
    /// </summary>
    public int RevisionCount { get; set; }
    public int TextLength { get; set; }
    public DateTime CreatedAt { get; set; }
}

/// <summary>An operation in the amendment's queue.</summary>
public class AmendmentOperationDto
{
    public Guid Id { get; set; }
    public int Ordinal { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string KindLabel { get; set; } = string.Empty;
    public string TargetRef { get; set; }
    public Guid? TargetClauseId { get; set; }

    /// <summary>How clause matching resolved the reference.</summary>
    public string MatchedRef { get; set; }
    public string MatchedBy { get; set; }
    public string NewRef { get; set; }
    public int? AttachmentNumber { get; set; }
    public string AttachmentSuffix { get; set; }
    public Guid? AttachmentFileId { get; set; }
    public string OldText { get; set; }
    public string NewText { get; set; }
    /// <summary>Exact replacement piece, used instead of replacing the whole OldText.</summary>
    public string Quote { get; set; }
    public bool Confirmed { get; set; }

    public bool Boilerplate { get; set; }

    /// <summary>List of deleted, changed and added fragments, ordered for display.</summary>
    public List<DiffHunkDto> Diff { get; set; } = new();

    /// <summary>Ustalenia umowne pochodzące z tej klauzuli.</summary>
    public List<AgreementFactDto> AffectedFacts { get; set; } = new();

    /// <summary>Other clauses this one refers to.</summary>
    public List<string> CrossRefs { get; set; } = new();
    public string Note { get; set; }
}

/// <summary>A remark on a version of the amendment.</summary>
public class AmendmentRemarkDto
{
    public Guid Id { get; set; }
    public string Text { get; set; } = string.Empty;
    public int VersionNo { get; set; }
    /// <summary>Open | Applied | Dismissed.</summary>
    public string Status { get; set; } = string.Empty;
    public string Author { get; set; }
    public DateTime? Date { get; set; }
    public string AnchorQuote { get; set; }
    public string OurReply { get; set; }
}

/// <summary>One fragment of the word-level diff.</summary>
public class DiffHunkDto
{
    /// <summary>eq | del | ins.</summary>
    public string Kind { get; set; } = "eq";
    public string Text { get; set; } = string.Empty;
}

/// <summary>Version diff with the counters the UI needs.</summary>
public class AmendmentDiffDto
{
    public int FromNo { get; set; }
    public int ToNo { get; set; }
    public string FromAuthor { get; set; }
    public string ToAuthor { get; set; }
    public string ToAuthorSide { get; set; }
    /// <summary>
    /// These are counts reported with the hunks. They are stored fields, not computed here from
    /// Hunks.
    /// </summary>
    public int Inserted { get; set; }
    public int Deleted { get; set; }
    public List<DiffHunkDto> Hunks { get; set; } = new();
}

/// <summary>The review of an amendment version.</summary>
public class AmendmentReviewDto
{
    public int ForVersionNo { get; set; }
    public string Verdict { get; set; }
    public string VerdictLabel { get; set; }
    public string Summary { get; set; }
    public DateTime GeneratedAt { get; set; }

    /// <summary>False when the AI was unavailable and these are deterministic checks only.</summary>
    public bool AiUsed { get; set; }

    public List<string> Gains { get; set; } = new();
    public List<string> Losses { get; set; } = new();
    public List<AmendmentFindingDto> Findings { get; set; } = new();
    public List<AmendmentProposalDto> Proposals { get; set; } = new();
    public List<AmendmentOperationReviewDto> Operations { get; set; } = new();
    public List<AmendmentSafeguardDto> MissingSafeguards { get; set; } = new();
}

public class AmendmentFindingDto
{
    /// <summary>Severity: "Wazne" or "Ostrzezenie".</summary>
    public string Severity { get; set; } = "Wazne";
    public string Title { get; set; } = string.Empty;
    /// <summary>What was found and where.</summary>
    public string What { get; set; }

    /// <summary>Kod when a deterministic check found it; Model when the AI review did.</summary>
    public string Source { get; set; } = "Kod";
    public string Quote { get; set; }
    public bool Verified { get; set; }

    /// <summary>Raised while checking a specific operation.</summary>
    public int? OperationOrdinal { get; set; }

    /// <summary>Open | Dismissed.</summary>
    public string Status { get; set; } = "Open";
    public string DismissNote { get; set; }
}

/// <summary>A proposed replacement in the amendment text.</summary>
public class AmendmentProposalDto
{
    /// <summary>
    /// Index identifies the proposal in requests such as AmendmentProposalRequest.
    /// </summary>
    public int Index { get; set; }
    public string Find { get; set; } = string.Empty;
    public string Replace { get; set; } = string.Empty;

    public string Why { get; set; }

    /// <summary>Open | Accepted | Dismissed.</summary>
    public string Status { get; set; } = "Open";

    public int? OperationOrdinal { get; set; }
    /// <summary>
    /// Nullable, so an undecided proposal carries no time.
    /// </summary>
    public DateTime? DecidedAt { get; set; }
}

/// <summary>The review of one operation — alongside its diff, never instead of it.</summary>
public class AmendmentOperationReviewDto
{
    public int Ordinal { get; set; }
    public List<string> Risks { get; set; } = new();
    public string Meaning { get; set; }
    public string Effect { get; set; }
}

/// <summary>The amendment plan the work starts from.</summary>
public class AmendmentPlanDto
{
    /// <summary>Why this amendment exists.</summary>
    public string Reason { get; set; }
    /// <summary>
    /// EffectiveFrom is kept as free text here, unlike the DateOnly EffectiveFrom on AmendmentDto
    /// and on the sign request.
    /// </summary>
    public string EffectiveFrom { get; set; }

    public string Initiator { get; set; }
    public List<AmendmentPlanChangeDto> Changes { get; set; } = new();
    public List<AmendmentSafeguardDto> Safeguards { get; set; } = new();
    public List<string> Attachments { get; set; } = new();
    public List<string> OpenQuestions { get; set; } = new();
}

public class AmendmentPlanChangeDto
{
    /// <summary>Subject area of the change — Zakres | Wynagrodzenie | Termin | CzasPracy | Inne.</summary>
    public string Subject { get; set; } = "Inne";
    public string Description { get; set; }

    public string TargetRef { get; set; }

    public Guid? ClauseId { get; set; }
    public string Current { get; set; }
    public string Target { get; set; }

    /// <summary>Text the user fills in by hand.</summary>
    public string ManualText { get; set; }

    /// <summary>Approved for drafting.</summary>
    public bool Confirmed { get; set; }
}

public class CreateAmendmentRequest
{
    /// <summary>
    /// Nullable, so a request may leave the agreement unspecified. Number is likewise optional.
    /// </summary>
    public Guid? AgreementId { get; set; }
    public int? Number { get; set; }
    public string Title { get; set; }
}

/// <summary>Version upload. AuthorSide is part of this Version, not of the Amendment.</summary>
public class AmendmentFromFileRequest
{
    public Guid? AgreementId { get; set; }
    /// <summary>
    /// FileId is a non-nullable Guid, so omitting it yields Guid.Empty rather than null.
    /// </summary>
    public Guid FileId { get; set; }
    public int? Number { get; set; }
    public string Title { get; set; }

    /// <summary>Autor tej wersji.</summary>
    public string AuthorSide { get; set; }
}

public class AmendmentVersionRequest
{
    public Guid FileId { get; set; }
    public string AuthorSide { get; set; }
    public string Note { get; set; }
}

public class AmendmentTextRequest
{
    public string Text { get; set; } = string.Empty;
    public string Note { get; set; }
}

public class AmendmentChatRequest
{
    public string Message { get; set; } = string.Empty;
    public string Selection { get; set; }
    public List<AskTurnDto> History { get; set; } = new();
}

public class AmendmentChatResponse
{
    /// <summary>Answer to a question — no Version is created.</summary>
    public string Answer { get; set; }

    public List<DraftEditDto> Edits { get; set; } = new();

    /// <summary>Updated text when edits were applied; null if not.</summary>
    public string Text { get; set; }

    public int Applied { get; set; }

    /// <summary>Number of Version created by applied edits; null when nothing was applied.</summary>
    public int? VersionNo { get; set; }

    /// <summary>Current plan when the chat changed it. Null when not touched.</summary>
    public AmendmentPlanDto Plan { get; set; }
    /// <summary>
    /// Pairs with Plan: when this is false, Plan is expected to be null.
    /// </summary>
    public bool PlanUpdated { get; set; }
}

public class ConfirmOperationRequest
{
    /// <summary>
    /// Ordinal is a plain int, so an omitted value arrives as 0.
    /// </summary>
    public int Ordinal { get; set; }
    public Guid? ClauseId { get; set; }
    public Guid? AttachmentFileId { get; set; }
    /// <summary>
    /// This defaults to true, so a request that leaves out Confirmed confirms the operation.
    /// Unconfirming requires sending false explicitly.
    /// </summary>
    public bool Confirmed { get; set; } = true;
}

public class AmendmentRemarkRequest
{
    public string Status { get; set; }
    public string OurReply { get; set; }
}

public class AmendmentStatusRequest
{
    public string Status { get; set; } = string.Empty;
}

public class AmendmentSignRequest
{
    /// <summary>
    /// SignedDate is non-nullable, so a body without it deserialises to 0001-01-01 rather than
    /// failing to bind.
    /// </summary>
    public DateOnly SignedDate { get; set; }
    public DateOnly? EffectiveFrom { get; set; }
    public Guid? SignedFileId { get; set; }
}

public class AmendmentProposalRequest
{
    /// <summary>
    /// An omitted index arrives as 0, the same as a real first index.
    /// </summary>
    public int Index { get; set; }
    public string Note { get; set; }
}

public class AmendmentFindingRequest
{
    public int Index { get; set; }
    /// <summary>
    /// Defaults to "Dismissed", so a request without Status dismisses the finding.
    /// </summary>
    public string Status { get; set; } = "Dismissed";
    public string Note { get; set; }
}

/// <summary>Zabezpieczenie aneksu.</summary>
public class AmendmentSafeguardDto
{
}
