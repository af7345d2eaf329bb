/*
 * Data shapes exchanged with clients for construction schedules. On the read side, ScheduleTaskDto
 * carries a task together with its computed WBS index, state and forecast fields, its cause list
 * and its assignees. ScheduleTaskDetailDto wraps that view with change history, links and child
 * tasks, and ScheduleImpactDecisionDto nests a ScheduleImpactDto that holds shifted rows, absorbed
 * tasks and milestone risks. The request classes carry client input for creating, editing, moving,
 * delaying, simulating, versioning and sharing a schedule, and many of them set defaults so that
 * omitted fields still have a value. ScheduleExportFormats.IsValid is the only logic here.
 */
namespace Telrito.Application.DTOs;

/// <summary>
/// Widok zadania dla klienta - z polami obliczonymi: numerem skróconym, ID tekstowym,
/// stanem, flagami, nazwami statusu.
/// </summary>
public class ScheduleTaskDto
{
    /// <summary>
    /// Id, ScheduleId and the required Guid fields default to Guid.Empty when the mapper leaves
    /// them unset, so an empty id here means the field was not filled.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ScheduleId { get; set; }
    /// <summary>
    /// ParentId is nullable, so a task may have no parent; SortOrder and Depth are plain integers
    /// with no range enforced in this class.
    /// </summary>
    public Guid? ParentId { get; set; }
    public int SortOrder { get; set; }
    /// <summary>Indeks WBS, np. "B3.1" (obliczony).</summary>
    public string Wbs { get; set; } = string.Empty;
    public int Depth { get; set; }
    public string TaskKey { get; set; } = string.Empty;
    /// <summary>Numer skrócony wpisu w harmonogramie.</summary>
    public int ShortNo { get; set; }
    /// <summary>
    /// Kind, Status and State each come as a pair with a matching Label property; nothing here ties
    /// a code to its label, so the mapper must fill both.
    /// </summary>
    public string Kind { get; set; } = string.Empty;
    public string KindLabel { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string State { get; set; } = string.Empty;
    public string StateLabel { get; set; } = string.Empty;
    public string StateLevel { get; set; } = string.Empty;
    public string ObligorParty { get; set; } = string.Empty;
    public string? Note { get; set; }
    /// <summary>
    /// Planned, actual, forecast and baseline dates use DateOnly, while audit timestamps such as
    /// UpdatedAt use DateTime; every date pair is nullable, so either end may be unknown on its
    /// own.
    /// </summary>
    public DateOnly? PlannedStart { get; set; }
    public DateOnly? PlannedEnd { get; set; }
    public DateOnly? ActualStart { get; set; }
    public DateOnly? ActualEnd { get; set; }
    /// <summary>
    /// Percent and ExpectedPercent are plain ints, so no 0 to 100 range is enforced in this DTO.
    /// </summary>
    public int Percent { get; set; }
    /// <summary>
    /// Fields ending in WorkDays count working days, not calendar days; this class does no calendar
    /// arithmetic, so the values arrive already computed.
    /// </summary>
    public int DurationWorkDays { get; set; }
    public int SlipWorkDays { get; set; }
    public int ExpectedPercent { get; set; }
    public DateOnly? ForecastStart { get; set; }
    public DateOnly? ForecastEnd { get; set; }
    /// <summary>
    /// RemainingWorkDays is nullable, unlike the other WorkDays counters, so null (not stated)
    /// stays distinct from 0.
    /// </summary>
    public int? RemainingWorkDays { get; set; }
    public DateOnly? BaselineStart { get; set; }
    public DateOnly? BaselineEnd { get; set; }
    public int DeviationWorkDays { get; set; }
    public int PlanDeviationWorkDays { get; set; }
    public string? DeviationParty { get; set; }
    public string? Why { get; set; }
    /// <summary>
    /// Flags and FlagLabels are separate lists and nothing here keeps them the same length or
    /// order; both start empty, so readers need no null check unless a caller assigns null.
    /// </summary>
    public List<string> Flags { get; set; } = new();
    public List<string> FlagLabels { get; set; } = new();
    public bool IsCritical { get; set; }
    public int TotalFloatDays { get; set; }
    /// <summary>
    /// Each entry is a ScheduleCauseDto describing one share of the delay; the list starts empty.
    /// </summary>
    public List<ScheduleCauseDto> Causes { get; set; } = new();
    public bool HasChildren { get; set; }
    /// <summary>Wykonawca - użytkownik konta.</summary>
    public Guid? AssigneeUserId { get; set; }
    public string? AssigneeName { get; set; }
    public string? AssigneeInitials { get; set; }
    /// <summary>
    /// CoAssignees is kept apart from the single AssigneeUserId, so the main assignee and the
    /// co-assignees are read from different fields.
    /// </summary>
    public List<ScheduleAssigneeDto> CoAssignees { get; set; } = new();
    /// <summary>Podwykonawca zadania (encja Subcontractor).</summary>
    public Guid? SubcontractorId { get; set; }
    public string? SubcontractorName { get; set; }
    /// <summary>Osoba kontaktowa podwykonawcy (SubcontractorContact).</summary>
    public Guid? ExternalContactId { get; set; }
    public string? ContactName { get; set; }
    public string? ContactEmail { get; set; }
    public string? ContactPhone { get; set; }
    public bool NotifySubcontractor { get; set; }
    public string? TimelineKey { get; set; }
    public Guid? IssueId { get; set; }
    /// <summary>
    /// Predecessors and Successors hold only task ids; the type and lag of each link live in
    /// ScheduleDependencyDto.
    /// </summary>
    public List<Guid> Predecessors { get; set; } = new();
    public List<Guid> Successors { get; set; } = new();
    /// <summary>Liczba powiązań zadania.</summary>
    public int Links { get; set; }
    public DateTime? LastConfirmedAt { get; set; }
    /// <summary>Data do kiedy trwa drzemka potwierdzenia tego zadania.</summary>
    public DateOnly? SnoozeQuizUntil { get; set; }
    public string? LastConfirmedBy { get; set; }
    public DateTime UpdatedAt { get; set; }
    public string? UpdatedBy { get; set; }
    public DateTime CreatedAt { get; set; }
}

/// <summary>
/// One cause attached to a task's deviation, with a party, a working-day amount and optional
/// references to an obstacle, a notice, a causing task and a mail message.
/// </summary>
public class ScheduleCauseDto
{
    public string? Party { get; set; }
    public string? PartyLabel { get; set; }
    public int WorkDays { get; set; }
    public Guid? ObstacleId { get; set; }
    public string? NoticeRef { get; set; }
    // powiązanie przyczyny z zadaniem, które ją spowodowało (wskazane bez oceny winy)
    public Guid? CauseTaskId { get; set; }
    /// <summary>
    /// CauseShortNo is nullable alongside CauseTaskId, so a cause with no linked task carries
    /// neither value.
    /// </summary>
    public int? CauseShortNo { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string KindLabel { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
    public Guid? MailMessageId { get; set; }
    public DateTime? At { get; set; }
    /// <summary>
    /// Parallel is a bare flag; this class does not combine the WorkDays of several causes.
    /// </summary>
    public bool Parallel { get; set; }
}

/// <summary>
/// Result of propagating a change from one task: its own before and after dates, the shifted end,
/// the affected rows, the tasks that absorbed the shift and the milestones at risk.
/// </summary>
public class ScheduleImpactDto
{
    public Guid TaskId { get; set; }
    public int ShortNo { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// The trigger task's From and To dates are nullable, unlike the non-nullable dates in
    /// ScheduleImpactRowDto, so the trigger may lack a planned start or end.
    /// </summary>
    public DateOnly? FromStart { get; set; }
    public DateOnly? FromEnd { get; set; }
    public DateOnly? ToStart { get; set; }
    public DateOnly? ToEnd { get; set; }
    public int ShiftWorkDays { get; set; }
    public DateOnly? EndBefore { get; set; }
    public DateOnly? EndAfter { get; set; }
    /// <summary>
    /// EndShiftWorkDays sits next to EndBefore and EndAfter and is a separate integer in working
    /// days; it is not computed from those dates here.
    /// </summary>
    public int EndShiftWorkDays { get; set; }
    public List<ScheduleImpactRowDto> Rows { get; set; } = new();
    public List<ScheduleImpactAbsorbedDto> Absorbed { get; set; } = new();
    public List<ScheduleMilestoneRiskDto> Milestones { get; set; } = new();
    public string Summary { get; set; } = string.Empty;
}

public class ScheduleImpactRowDto
{
    public Guid TaskId { get; set; }
    public int ShortNo { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Row dates are non-nullable DateOnly, so an unset row reports DateOnly.MinValue rather than
    /// null.
    /// </summary>
    public DateOnly FromStart { get; set; }
    public DateOnly FromEnd { get; set; }
    public DateOnly ToStart { get; set; }
    public DateOnly ToEnd { get; set; }
    public int ShiftWorkDays { get; set; }
    /// <summary>
    /// ViaTaskId and ViaShortNo are required values; if unset they read as Guid.Empty and 0.
    /// </summary>
    public Guid ViaTaskId { get; set; }
    public int ViaShortNo { get; set; }
    /// <summary>
    /// DepType defaults to "FS", the same default as ScheduleDependencyDto.Type and the dependency
    /// requests.
    /// </summary>
    public string DepType { get; set; } = "FS";
    public string DepLabel { get; set; } = string.Empty;
    public bool IsMilestone { get; set; }
    public bool IsCritical { get; set; }
}

/// <summary>
/// UsedFloatDays and FloatLeftDays are both in days and independent fields; this class does not
/// check that their sum matches any total.
/// </summary>
public class ScheduleImpactAbsorbedDto
{
    public Guid TaskId { get; set; }
    public int ShortNo { get; set; }
    public string Name { get; set; } = string.Empty;
    public int UsedFloatDays { get; set; }
    public int FloatLeftDays { get; set; }
}

/// <summary>
/// Record of one impact decision: the trigger task and its delay, the directly affected task with
/// its dates, the option chosen and who decided when.
/// </summary>
public class ScheduleImpactDecisionDto
{
    public Guid Id { get; set; }
    public Guid ScheduleId { get; set; }
    public Guid TriggerTaskId { get; set; }
    public int TriggerShortNo { get; set; }
    public string TriggerName { get; set; } = string.Empty;
    public string TriggerKind { get; set; } = string.Empty;
    public string TriggerKindLabel { get; set; } = string.Empty;
    public int DelayWorkDays { get; set; }
    public string? Party { get; set; }
    public string? PartyLabel { get; set; }
    public Guid? ObstacleId { get; set; }
    public Guid DirectTaskId { get; set; }
    public int DirectShortNo { get; set; }
    public string DirectName { get; set; } = string.Empty;
    public DateOnly? DirectPlannedStart { get; set; }
    public DateOnly? DirectPlannedEnd { get; set; }
    public DateOnly? EarliestStart { get; set; }
    public DateOnly? SameDurationEnd { get; set; }
    /// <summary>
    /// Option, ChosenEnd, DecidedBy and DecidedAt are all nullable, so they can stay empty while
    /// CreatedAt is already set.
    /// </summary>
    public string? Option { get; set; }
    public string? OptionLabel { get; set; }
    public DateOnly? ChosenEnd { get; set; }
    public string? Note { get; set; }
    public Guid? BatchId { get; set; }
    public string? DecidedBy { get; set; }
    public DateTime? DecidedAt { get; set; }
    public DateTime CreatedAt { get; set; }
    /// <summary>
    /// Impact is optional and may be null while the rest of the record is filled.
    /// </summary>
    public ScheduleImpactDto? Impact { get; set; }
}

/// <summary>
/// One link between two tasks, holding only ids, a type string defaulting to "FS", a lag in working
/// days and a note.
/// </summary>
public class ScheduleDependencyDto
{
    public Guid Id { get; set; }
    public Guid PredecessorId { get; set; }
    public Guid SuccessorId { get; set; }
    public string Type { get; set; } = "FS";
    /// <summary>
    /// LagWorkDays is a signed int with no bounds checked here.
    /// </summary>
    public int LagWorkDays { get; set; }
    public string? Note { get; set; }
}

public class ScheduleTimelineRowDto
{
    /// <summary>
    /// Kind defaults to "phase"; From and To are non-nullable, so every timeline row has both
    /// dates.
    /// </summary>
    public string Kind { get; set; } = "phase";
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public DateOnly From { get; set; }
    public DateOnly To { get; set; }
    public bool Major { get; set; }
    public bool Estimated { get; set; }
    public string? Ref { get; set; }
    public string? Penalty { get; set; }
}

/// <summary>Szczegóły zadania.</summary>
public class ScheduleTaskDetailDto
{
    /// <summary>
    /// Task is created with new(), so the nested view is never null after construction unless a
    /// caller assigns null.
    /// </summary>
    public ScheduleTaskDto Task { get; set; } = new();
    public List<ScheduleChangeDto> Changes { get; set; } = new();
    public List<ScheduleLinkDto> Links { get; set; } = new();
    public List<ScheduleTaskDto> Children { get; set; } = new();
}

/// <summary>
/// One history entry for a task field, with old and new values kept as strings so any field type
/// fits the same shape.
/// </summary>
public class ScheduleChangeDto
{
    public Guid Id { get; set; }
    public Guid? TaskId { get; set; }
    public int? ShortNo { get; set; }
    public string? TaskName { get; set; }
    public DateTime At { get; set; }
    public string? By { get; set; }
    public string Channel { get; set; } = string.Empty;
    public string Field { get; set; } = string.Empty;
    public string FieldLabel { get; set; } = string.Empty;
    public string? OldValue { get; set; }
    public string? NewValue { get; set; }
    public string? Reason { get; set; }
    /// <summary>
    /// Count and WorkDaysDelta are plain ints with no meaning enforced in this class.
    /// </summary>
    public int Count { get; set; }
    public Guid? MailMessageId { get; set; }
    public Guid? BatchId { get; set; }
    public Guid? CauseTaskId { get; set; }
    public int? CauseShortNo { get; set; }
    public string? Party { get; set; }
    public string? PartyLabel { get; set; }
    public int WorkDaysDelta { get; set; }
}

public class ScheduleLinkDto
{
    public Guid Id { get; set; }
    public Guid TargetId { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string? Label { get; set; }
    public string? Url { get; set; }
    public DateTime AddedAt { get; set; }
}

/// <summary>
/// Snapshot is the only list in these DTOs that is declared nullable and left uninitialised, so it
/// stays null unless assigned and readers must check for that.
/// </summary>
public class ScheduleVersionDto
{
    public Guid Id { get; set; }
    public int No { get; set; }
    public string? Note { get; set; }
    public string Kind { get; set; } = string.Empty;
    public bool IsBaseline { get; set; }
    /// <summary>
    /// AgreedByPartyRole and AgreedOn are nullable, and IsBaseline is a separate flag, so a version
    /// can be a baseline without agreement details.
    /// </summary>
    public string? AgreedByPartyRole { get; set; }
    public DateOnly? AgreedOn { get; set; }
    public int Tasks { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime CreatedAt { get; set; }
    public Guid? EvidenceLetterId { get; set; }
    public string? EvidenceLetterLabel { get; set; }
    public Guid? EvidenceFileId { get; set; }
    public Guid? EvidenceMailMessageId { get; set; }
    public Guid? AmendmentId { get; set; }
    public List<ScheduleSnapshotTaskDto>? Snapshot { get; set; }
}

// ===================================================================
// Żądania
// ===================================================================

public class ScheduleDeleteRequest
{
    /// <summary>
    /// Password is nullable; this class does not check whether it is present.
    /// </summary>
    public string? Password { get; set; }
}

public class ScheduleCreateRequest
{
    public string? Name { get; set; }
    /// <summary>
    /// Kind defaults to "Kontraktowy" and Seed to "empty" when the client omits them.
    /// </summary>
    public string Kind { get; set; } = "Kontraktowy";
    public string Seed { get; set; } = "empty";
    public Guid? SubcontractorId { get; set; }
}

public class ScheduleSettingsRequest
{
    public string? Name { get; set; }
    public string? Status { get; set; }
    /// <summary>
    /// DaysOff and WorkDays are lists of strings; no date or day format is parsed here.
    /// </summary>
    public List<string> DaysOff { get; set; } = new();
    public List<string> WorkDays { get; set; } = new();
    public bool WorkSaturdays { get; set; }
    // próg "wkrótce w realizacji" (dni robocze)
    public int SoonWorkDays { get; set; } = 3;
    // co ile dni roboczych autor ma być poproszony o potwierdzenie zadania
    public int ConfirmEveryWorkDays { get; set; } = 5;
    public bool DigestEnabled { get; set; } = true;
    // godzina wysyłki porannej listy (HH:mm)
    public string DigestTime { get; set; } = "07:00";
    public bool DigestWorkdaysOnly { get; set; } = true;
    // -- codzienne maile do autorów i Kierownika projektu --
    // nie wysyłaj maila, gdy adresat nie ma nic do napisania
    public bool DigestSendEmpty { get; set; }
    // zadanie w realizacji, ale bez aktualizacji przez tyle dni roboczych
    public int DigestStaleAfterWorkDays { get; set; } = 5;
    /// <summary>
    /// AdminDigestMode and AlertMode are free strings defaulting to "TylkoProblemy" and
    /// "TylkoPrzeglad"; nothing here restricts them to known values.
    /// </summary>
    public string AdminDigestMode { get; set; } = "TylkoProblemy";
    public int DigestMaxItems { get; set; } = 25;
    public List<Guid> DigestExtraUserIds { get; set; } = new();
    /// <summary>
    /// ObstacleNoticeDays, DigestFrequency, DigestDay, DigestDay2, ReportMode, ReportDay and
    /// ReportTime are nullable, so leaving them out is distinct from sending zero or an empty
    /// string.
    /// </summary>
    public int? ObstacleNoticeDays { get; set; }
    public string AlertMode { get; set; } = "TylkoPrzeglad";
    // -- mail do podwykonawców i raport tygodniowy --
    public bool ReportWeekly { get; set; }
    public string? ReportRecipientEmail { get; set; }
    public string SubcontractorMailTime { get; set; } = "07:00";
    public string SubcontractorCheckTime { get; set; } = "15:00";
    /// <summary>
    /// SubcontractorWeeklyDay defaults to 1 and is not range-checked here.
    /// </summary>
    public int SubcontractorWeeklyDay { get; set; } = 1;
    public string? DigestFrequency { get; set; }
    public int? DigestDay { get; set; }
    public int? DigestDay2 { get; set; }
    // -- tygodniowy raport do Klienta: zakres tygodnia + jego termin --
    public string? ReportMode { get; set; }
    public int? ReportDay { get; set; }
    public string? ReportTime { get; set; }
}

public class ScheduleTaskRequest
{
    /// <summary>
    /// Kind defaults to "Zadanie" and Name to an empty string, so a request without a name arrives
    /// as "" rather than null.
    /// </summary>
    public string Kind { get; set; } = "Zadanie";
    public string Name { get; set; } = string.Empty;
    public Guid? ParentId { get; set; }
    /// <summary>
    /// AfterId and ParentId are both optional, so a request can name a position by parent, by
    /// preceding sibling, by both or by neither.
    /// </summary>
    public Guid? AfterId { get; set; }
    public string? Note { get; set; }
    public DateOnly? PlannedStart { get; set; }
    public DateOnly? PlannedEnd { get; set; }
    public int Percent { get; set; }
    public string? Status { get; set; }
    public DateOnly? ActualStart { get; set; }
    public DateOnly? ActualEnd { get; set; }
    public Guid? AssigneeUserId { get; set; }
    /// <summary>Współwykonawcy prowadzeni przy zadaniu.</summary>
    public List<Guid> CoAssigneeUserIds { get; set; } = new();
    public Guid? SubcontractorId { get; set; }
    /// <summary>
    /// Osoba kontaktowa podwykonawcy (jego encja SubcontractorContact, nie
    /// ScheduleAssignee z ekipy projektu).
    /// </summary>
    public Guid? ExternalContactId { get; set; }
    /// <summary>
    /// Czy wysyłać do podwykonawcy informacje o jego zadaniach.
    /// </summary>
    public bool NotifySubcontractor { get; set; }
    public string? ObligorParty { get; set; }
    public string? TimelineKey { get; set; }
    public Guid? IssueId { get; set; }
    /// <summary>
    /// UpdatedAt is optional here and in the progress, done, reason and delay requests, so a client
    /// may omit it.
    /// </summary>
    public DateTime? UpdatedAt { get; set; }
    public string? ReasonKind { get; set; }
    public string? Reason { get; set; }
    public string? DelayReason { get; set; }
    public string? DelayParty { get; set; }
    public DateOnly? DelaySince { get; set; }
    public Guid? CauseTaskId { get; set; }
    /// <summary>
    /// The three flags default to false, so the parent conversion and the copying of the assignee
    /// or subcontractor to children happen only when the client asks for them.
    /// </summary>
    public bool ConvertParentToGroup { get; set; }
    public bool ApplyAssigneeToChildren { get; set; }
    public bool ApplySubcontractorToChildren { get; set; }
    public int? RemainingWorkDays { get; set; }
}

public class ScheduleViewRequest
{
    public string? State { get; set; }
}

public class ScheduleModeRequest
{
    /// <summary>
    /// Mode defaults to "Realizacja" and FreezeBaseline to true, so an empty request asks for that
    /// mode with the baseline frozen.
    /// </summary>
    public string Mode { get; set; } = "Realizacja";
    public bool FreezeBaseline { get; set; } = true;
    public string? Note { get; set; }
}

public class ScheduleImpactDecideRequest
{
    /// <summary>
    /// Option defaults to "TyleSamo" and ApplySuccessors to true; Dismiss is a separate flag that
    /// defaults to false.
    /// </summary>
    public string Option { get; set; } = "TyleSamo";
    public bool ApplySuccessors { get; set; } = true;
    public DateOnly? ChosenEnd { get; set; }
    public string? Note { get; set; }
    public bool Dismiss { get; set; }
}

public class ScheduleSimulateRequest
{
    /// <summary>
    /// NewStart, NewEnd and ShiftWorkDays are all optional, so a simulation may give dates, a
    /// shift, both or none.
    /// </summary>
    public Guid TaskId { get; set; }
    public DateOnly? NewStart { get; set; }
    public DateOnly? NewEnd { get; set; }
    public int? ShiftWorkDays { get; set; }
    public string? SaveAs { get; set; }
}

public class ScheduleMoveRequest
{
    /// <summary>
    /// Direction defaults to "down"; NewParentId and NewIndex are optional alternatives for an
    /// explicit target.
    /// </summary>
    public string Direction { get; set; } = "down";
    public Guid? NewParentId { get; set; }
    public int? NewIndex { get; set; }
}

public class ScheduleProgressRequest
{
    /// <summary>
    /// Percent is a plain int with no 0 to 100 check in this class; RemainingWorkDays is optional.
    /// </summary>
    public int Percent { get; set; }
    public int? RemainingWorkDays { get; set; }
    public string? ReasonKind { get; set; }
    public string? Reason { get; set; }
    public DateTime? UpdatedAt { get; set; }
}

public class ScheduleDoneRequest
{
    public DateOnly? ActualEnd { get; set; }
    public DateTime? UpdatedAt { get; set; }
}

public class ScheduleReasonRequest
{
    public string? ReasonKind { get; set; }
    public string? Reason { get; set; }
    public DateTime? UpdatedAt { get; set; }
}

public class ScheduleDelayRequest
{
    public DateOnly? PlannedStart { get; set; }
    public DateOnly? PlannedEnd { get; set; }
    public string? ReasonKind { get; set; }
    public string? Reason { get; set; }
    /// <summary>
    /// ShiftSuccessors defaults to false here, while ApplySuccessors in ScheduleImpactDecideRequest
    /// defaults to true, so the two requests behave differently when the client omits the flag.
    /// </summary>
    public bool ShiftSuccessors { get; set; }
    public DateTime? UpdatedAt { get; set; }
    public string? DelayReason { get; set; }
    public string? DelayParty { get; set; }
    public DateOnly? DelaySince { get; set; }
    public Guid? CauseTaskId { get; set; }
}

public class ScheduleAssigneesRequest
{
    /// <summary>
    /// AssigneeUserId may be null, and CoAssigneeUserIds starts empty, so an empty request carries
    /// no assignees.
    /// </summary>
    public Guid? AssigneeUserId { get; set; }
    public List<Guid> CoAssigneeUserIds { get; set; } = new();
    public bool ApplyToChildren { get; set; }
}

public class ScheduleSubcontractorRequest
{
    public Guid? SubcontractorId { get; set; }
    public Guid? ExternalContactId { get; set; }
    /// <summary>
    /// NotifySubcontractor and ApplyToChildren default to false.
    /// </summary>
    public bool NotifySubcontractor { get; set; }
    public bool ApplyToChildren { get; set; }
}

public class ScheduleDependencyRequest
{
    /// <summary>
    /// PredecessorId and SuccessorId are required Guids; this class does not check that they
    /// differ.
    /// </summary>
    public Guid PredecessorId { get; set; }
    public Guid SuccessorId { get; set; }
    public string Type { get; set; } = "FS";
    public int LagWorkDays { get; set; }
    public string? Note { get; set; }
}

public class ScheduleDependencyUpdateRequest
{
    /// <summary>
    /// The update request has no task ids, so it changes only type, lag and note.
    /// </summary>
    public string Type { get; set; } = "FS";
    public int LagWorkDays { get; set; }
    public string? Note { get; set; }
}

public class ScheduleVersionRequest
{
    /// <summary>
    /// Kind defaults to "Migawka" and SetAsBaseline to false.
    /// </summary>
    public string Kind { get; set; } = "Migawka";
    public string? Note { get; set; }
    public bool SetAsBaseline { get; set; }
    public string? AgreedByPartyRole { get; set; }
    public DateOnly? AgreedOn { get; set; }
    public Guid? AmendmentId { get; set; }
}

public class ScheduleVersionAgreeRequest
{
    /// <summary>
    /// AgreedByPartyRole defaults to "Zleceniodawca" and SetAsBaseline to true, the opposite
    /// default from ScheduleVersionRequest; all three evidence references are optional.
    /// </summary>
    public string AgreedByPartyRole { get; set; } = "Zleceniodawca";
    public DateOnly? AgreedOn { get; set; }
    public Guid? EvidenceLetterId { get; set; }
    public Guid? EvidenceMailMessageId { get; set; }
    public Guid? EvidenceFileId { get; set; }
    public string? Note { get; set; }
    public bool SetAsBaseline { get; set; } = true;
}

public class ScheduleLinkRequest
{
    /// <summary>
    /// Kind defaults to "File" and TargetId is required.
    /// </summary>
    public string Kind { get; set; } = "File";
    public Guid TargetId { get; set; }
    public string? Label { get; set; }
}

public class ScheduleNoteRequest
{
    /// <summary>
    /// Text defaults to an empty string, so an omitted note arrives as "".
    /// </summary>
    public string Text { get; set; } = string.Empty;
}

/// <summary>Formaty eksportu (xlsx, PDF).</summary>
public static class ScheduleExportFormats
{
    /// <summary>
    /// The two accepted export format codes, compared without regard to case by IsValid.
    /// </summary>
    public const string Xlsx = "xlsx";
    public const string Pdf = "pdf";

    /// <summary>
    /// Returns false for null and true only for "xlsx" or "pdf" in any letter case; for example
    /// "PDF" gives true, while "csv", "" or " pdf" give false.
    /// </summary>
    public static bool IsValid(string? f)
        => f != null && (
            f.Equals(Xlsx, StringComparison.OrdinalIgnoreCase)
            || f.Equals(Pdf, StringComparison.OrdinalIgnoreCase));
}

/// <summary>Dane do nadania dostępu do harmonogramu.</summary>
public class ScheduleGuestInviteRequest
{
    /// <summary>
    /// Email, FullName and Permission are all nullable; this class does not check that any of them
    /// is present.
    /// </summary>
    public string? Email { get; set; }
    public string? FullName { get; set; }
    /// <summary>Kod uprawnienia.</summary>
    public string? Permission { get; set; }
}

/// <summary>Zmiana samego uprawnienia gościa.</summary>
public class ScheduleGuestUpdateRequest
{
    /// <summary>
    /// Carries only the new permission code, which may be null.
    /// </summary>
    public string? Permission { get; set; }
}

/// <summary>Gość harmonogramu (zaproszony użytkownik) dla widoków.</summary>
public class ScheduleGuestDto
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public string Email { get; set; } = string.Empty;
    public string FullName { get; set; } = string.Empty;
    /// <summary>
    /// Permission and PermissionLabel are paired strings, and LastLoginAt and InvitedAt are
    /// nullable, so a guest may exist with neither set.
    /// </summary>
    public string Permission { get; set; } = string.Empty;
    public string PermissionLabel { get; set; } = string.Empty;
    public string? InvitedBy { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime? InvitedAt { get; set; }
    public DateTime? LastLoginAt { get; set; }
}

/// <summary>Jeden harmonogram.</summary>
public class ScheduleDto
{
}

/// <summary>Harmonogramy kontraktu.</summary>
public class ScheduleListDto
{
}

/// <summary>Różnica między dwiema wersjami harmonogramu.</summary>
public class ScheduleDiffDto
{
}

/// <summary>Współwykonawca zadania harmonogramu.</summary>
public class ScheduleAssigneeDto
{
}

/// <summary>Kamień milowy zagrożony opóźnieniem.</summary>
public class ScheduleMilestoneRiskDto
{
}

/// <summary>Zadanie w migawce wersji harmonogramu.</summary>
public class ScheduleSnapshotTaskDto
{
}

/// <summary>Treść zestawienia pokazana bez wysyłki.</summary>
public class ScheduleDigestPreviewDto
{
}

/// <summary>Bieżący stan zestawienia.</summary>
public class ScheduleDigestStatusDto
{
}

/// <summary>Podgląd raportu z bieżącego tygodnia.</summary>
public class ScheduleReportPreviewDto
{
}

/// <summary>Sekcje raportu i odbiorcy wysyłki.</summary>
public class ScheduleReportSendRequest
{
}
