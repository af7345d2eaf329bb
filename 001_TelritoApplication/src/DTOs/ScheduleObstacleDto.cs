/*
 * Data shapes for progress reviews, schedule obstacles and question-based schedule reviews; none
 * of them has any behavior. ProgressReviewDto bundles a date window, a calendar, tasks,
 * dependencies, per-task items and reasons with running counts. ProgressActionRequest applies one
 * named action to one task. Obstacles have a read model, a create request and a close request, and
 * ScheduleReviewAnswerRequest can embed a create request. A ScheduleReviewDto holds two question
 * lists and an optional summary, which can name proposed obstacles and a notice reply.
 */
namespace Telrito.Application.DTOs;

public class ProgressReviewDto
{
    public Guid ReviewId { get; set; }
    public Guid ContractId { get; set; }
    /// <summary>
    /// ReviewOn and NextReview are nullable. Today, WindowFrom and WindowTo are DateOnly value
    /// types, so they always hold a date, which is DateOnly.MinValue if never set.
    /// </summary>
    public string Token { get; set; } = string.Empty;
    public DateOnly? ReviewOn { get; set; }
    public string ContractName { get; set; } = string.Empty;
    public string PersonName { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public bool Finished { get; set; }
    public bool TestMode { get; set; }
    public DateOnly Today { get; set; }
    public DateOnly WindowFrom { get; set; }
    public DateOnly WindowTo { get; set; }
    public string? NextReview { get; set; }
    public ScheduleCalendarDto Calendar { get; set; } = new();
    public List<ScheduleTaskDto> Tasks { get; set; } = [];
    public List<ScheduleDependencyDto> Dependencies { get; set; } = [];
    public List<ProgressItemDto> Items { get; set; } = [];
    public List<ProgressReasonDto> Reasons { get; set; } = [];
    /// <summary>
    /// Total, Confirmed and Changed are independent ints, and nothing here enforces any relation
    /// between them.
    /// </summary>
    public int Total { get; set; }
    public int Confirmed { get; set; }
    public int Changed { get; set; }
    public string? Summary { get; set; }
    public bool DraftSent { get; set; }
}

public class ProgressItemDto
{
    public Guid TaskId { get; set; }
    public Guid ScheduleId { get; set; }
    /// <summary>
    /// Mine and Context are separate flags. All the Suggested properties are nullable, so an item
    /// can carry no suggestion.
    /// </summary>
    public bool Mine { get; set; }
    public bool Context { get; set; }
    public string? State { get; set; }
    public string? StateNote { get; set; }
    public DateTime? UpdatedAt { get; set; }
    public string? ContextNote { get; set; }
    public string? SuggestedReason { get; set; }
    public string? SuggestedDescription { get; set; }
    public Guid? SuggestedCauseTaskId { get; set; }
}

public class ProgressActionRequest
{
    public Guid TaskId { get; set; }
    /// <summary>
    /// Action starts as an empty string and every other input is nullable, so one request type can
    /// carry the fields of whichever action is sent. UpdatedAt lets a client send back the
    /// timestamp that ProgressItemDto exposed.
    /// </summary>
    public string Action { get; set; } = string.Empty;
    public int? Percent { get; set; }
    public DateOnly? Done { get; set; }
    public DateOnly? Started { get; set; }
    public DateOnly? PlannedStart { get; set; }
    public DateOnly? PlannedEnd { get; set; }
    public string? Reason { get; set; }
    public string? Party { get; set; }
    public string? Description { get; set; }
    public DateOnly? Since { get; set; }
    public Guid? CauseTaskId { get; set; }
    public string? Note { get; set; }
    public DateTime? UpdatedAt { get; set; }
}

public class ScheduleObstacleDto
{
    public Guid Id { get; set; }
    public Guid ScheduleId { get; set; }
    public Guid TaskId { get; set; }
    /// <summary>
    /// Each code has a display label beside it: Category with CategoryLabel, CausedByParty with
    /// PartyLabel, and Status with StatusLabel.
    /// </summary>
    public int TaskShortNo { get; set; }
    public string? TaskWbs { get; set; }
    public string TaskName { get; set; } = string.Empty;
    public string Source { get; set; } = string.Empty;
    public string Category { get; set; } = string.Empty;
    public string CategoryLabel { get; set; } = string.Empty;
    public string CausedByParty { get; set; } = string.Empty;
    public string PartyLabel { get; set; } = string.Empty;
    public string? CausedByName { get; set; }
    public Guid? CausedBySubcontractorId { get; set; }
    public string Description { get; set; } = string.Empty;
    /// <summary>
    /// StartedOn is a non-nullable date, while EndedOn, ExpectedUnblockOn and NoticeDueOn are
    /// nullable, so StartedOn is the only date that always holds a value.
    /// </summary>
    public DateOnly StartedOn { get; set; }
    public DateOnly? EndedOn { get; set; }
    public DateOnly? ExpectedUnblockOn { get; set; }
    public DateOnly? NoticeDueOn { get; set; }
    public bool Verified { get; set; }
    public string? VerifiedBy { get; set; }
    public DateTime? VerifiedAt { get; set; }
    public bool HeardFromSubcontractor { get; set; }
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    public string? NoticeRef { get; set; }
    /// <summary>
    /// NoticeReplyId is a nullable Guid of the same type as ScheduleNoticeDto.ReplyId, and
    /// NoticeRef is a nullable string.
    /// </summary>
    public Guid? NoticeReplyId { get; set; }
    public string? ReportedBy { get; set; }
    public Guid? ReportedByUserId { get; set; }
    public DateTime ReportedAt { get; set; }
    public DateTime? NoticeSentAt { get; set; }
    public DateTime? NoticeDraftCopiedAt { get; set; }
    public bool CanDelete { get; set; }
    public int DelayWorkDays { get; set; }
    public bool Foreign { get; set; }
    public bool IsCritical { get; set; }
}

public class ScheduleObstacleRequest
{
    public Guid TaskId { get; set; }
    /// <summary>
    /// Category defaults to "Inne" and CausedByParty to "My". StartedOn is nullable here, although
    /// the read model's StartedOn is not, so a request may omit it.
    /// </summary>
    public string Category { get; set; } = "Inne";
    public string CausedByParty { get; set; } = "My";
    public string? CausedByName { get; set; }
    public Guid? CausedBySubcontractorId { get; set; }
    public string Description { get; set; } = string.Empty;
    public DateOnly? StartedOn { get; set; }
    public DateOnly? ExpectedUnblockOn { get; set; }
    public bool HeardFromSubcontractor { get; set; }
    /// <summary>
    /// TaskUpdatedAt is optional and carries a task timestamp alongside the obstacle data.
    /// </summary>
    public DateTime? TaskUpdatedAt { get; set; }
}

public class ScheduleObstacleCloseRequest
{
    public DateOnly? EndedOn { get; set; }
    /// <summary>
    /// Resume defaults to true, so a close request that omits it arrives with resume set. EndedOn
    /// may be null.
    /// </summary>
    public bool Resume { get; set; } = true;
}

public class ScheduleQuizQuestionDto
{
    public Guid TaskId { get; set; }
    public Guid ScheduleId { get; set; }
    public string Wbs { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Kind { get; set; } = string.Empty;
    public int ShortNo { get; set; }
    public int Percent { get; set; }
    /// <summary>
    /// Percent and ExpectedPercent are separate ints that both start at zero. TaskUpdatedAt is
    /// non-nullable here, whereas the request types take it as nullable.
    /// </summary>
    public int ExpectedPercent { get; set; }
    public DateOnly? PlannedStart { get; set; }
    public DateOnly? PlannedEnd { get; set; }
    public int DurationWorkDays { get; set; }
    public bool IsCritical { get; set; }
    public string? AssigneeName { get; set; }
    public string? SubcontractorName { get; set; }
    public string? PredecessorsNote { get; set; }
    public string State { get; set; } = string.Empty;
    public string StateLabel { get; set; } = string.Empty;
    public string Ask { get; set; } = string.Empty;
    public string Question { get; set; } = string.Empty;
    public string? LastChange { get; set; }
    public string? LastNote { get; set; }
    public DateTime TaskUpdatedAt { get; set; }
    public Guid? ObstacleId { get; set; }
    public string? ObstacleLabel { get; set; }
    public DateOnly? NoticeDueOn { get; set; }
    public string? Answer { get; set; }
    public DateTime? AnsweredAt { get; set; }
}

public class ScheduleReviewDto
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    /// <summary>
    /// Scope defaults to "Moje" and Status to "Otwarty". Questions and Group both hold
    /// ScheduleQuizQuestionDto items and start empty, and Summary stays null until it is set.
    /// </summary>
    public string Scope { get; set; } = "Moje";
    public string Status { get; set; } = "Otwarty";
    public DateTime StartedAt { get; set; }
    public DateTime? FinishedAt { get; set; }
    public List<ScheduleQuizQuestionDto> Questions { get; set; } = [];
    public List<ScheduleQuizQuestionDto> Group { get; set; } = [];
    public ScheduleReviewSummaryDto? Summary { get; set; }
}

public class ScheduleReviewStartRequest
{
    public Guid? DigestId { get; set; }
    public Guid? TaskId { get; set; }
    public string Scope { get; set; } = "Moje";
}

public class ScheduleReviewAnswerRequest
{
    public Guid TaskId { get; set; }
    public Guid ScheduleId { get; set; }
    /// <summary>
    /// Answer defaults to "NoChange", and the dates, percent and reasons are nullable. Obstacle can
    /// embed a full ScheduleObstacleRequest, and TaskIds lets one answer list further tasks besides
    /// TaskId.
    /// </summary>
    public string Answer { get; set; } = "NoChange";
    public DateOnly? ActualEnd { get; set; }
    public int? Percent { get; set; }
    public DateOnly? NewStart { get; set; }
    public DateOnly? NewEnd { get; set; }
    public string? ReasonKind { get; set; }
    public string? Reason { get; set; }
    public ScheduleObstacleRequest? Obstacle { get; set; }
    public List<Guid> TaskIds { get; set; } = [];
    public DateTime? TaskUpdatedAt { get; set; }
}

public class ScheduleReviewSummaryDto
{
    public int Updated { get; set; }
    public int Done { get; set; }
    public int Blocked { get; set; }
    public int Confirmed { get; set; }
    public int Skipped { get; set; }
    public List<string> MilestoneWarnings { get; set; } = [];
    /// <summary>
    /// ProposedObstacleIds holds Guids of the ScheduleObstacleDto.Id type and starts empty.
    /// NoticeReplyId and NoticeText are nullable, while Text starts as an empty string.
    /// </summary>
    public List<Guid> ProposedObstacleIds { get; set; } = [];
    public Guid? NoticeReplyId { get; set; }
    public string? NoticeText { get; set; }
    public string Text { get; set; } = string.Empty;
}

/// <summary>Kalendarz roboczy przeglądu postępu.</summary>
public class ScheduleCalendarDto
{
}

/// <summary>Przyczyna opóźnienia proponowana w przeglądzie postępu.</summary>
public class ProgressReasonDto
{
}
