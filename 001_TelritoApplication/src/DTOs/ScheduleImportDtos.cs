/*
 * Data shapes for importing a schedule from a spreadsheet and for preparing schedule notices; none
 * of them has any behavior. A preview holds the sheet names, the chosen sheet and header row, and
 * a mapping from fields to integer slots. It also holds the parsed rows and running counts. A
 * commit request posts back a list of the same row type, together with a mode and a version flag.
 * The notice types pair one read model with small request bodies for starting, tone, drafting,
 * sending and recording a sent notice.
 */
namespace Telrito.Application.DTOs;

public class SharedScheduleDto
{
    public Guid ContractId { get; set; }
    public string ContractName { get; set; } = string.Empty;
    public Guid ScheduleId { get; set; }
    public string ScheduleName { get; set; } = string.Empty;
    public string Permission { get; set; } = string.Empty;
    /// <summary>
    /// Only InvitedBy can be null; every other string property starts as an empty string.
    /// </summary>
    public string? InvitedBy { get; set; }
}

public class ScheduleImportPreviewDto
{
    public string FileName { get; set; } = string.Empty;
    public List<string> Sheets { get; set; } = [];
    public string Sheet { get; set; } = string.Empty;
    public int HeaderRow { get; set; }
    public List<ScheduleImportColumnDto> Columns { get; set; } = [];
    public ScheduleImportMappingDto Mapping { get; set; } = new();
    public List<ScheduleImportRowDto> Rows { get; set; } = [];
    public List<string> Warnings { get; set; } = [];
    /// <summary>
    /// These counts are plain ints that start at zero. MinStart and MaxEnd are nullable DateOnly
    /// values, so the preview can report no date range at all.
    /// </summary>
    public int Groups { get; set; }
    public int Tasks { get; set; }
    public int Milestones { get; set; }
    public int External { get; set; }
    public int NoDate { get; set; }
    public int Matched { get; set; }
    public int Links { get; set; }
    public DateOnly? MinStart { get; set; }
    public DateOnly? MaxEnd { get; set; }
}

public class ScheduleImportMappingDto
{
    /// <summary>
    /// Each property is a nullable int and is null by default, so any field can stay without an
    /// assigned slot. The preview starts with a non-null instance of this mapping.
    /// </summary>
    public int? Wbs { get; set; }
    public int? Name { get; set; }
    public int? Start { get; set; }
    public int? End { get; set; }
    public int? DurationWeeks { get; set; }
    public int? DurationDays { get; set; }
    public int? Percent { get; set; }
    public int? Assignee { get; set; }
    public int? Status { get; set; }
    public int? Note { get; set; }
    public int? Kind { get; set; }
    public int? Ref { get; set; }
    public int? Predecessors { get; set; }
}

public class ScheduleImportRowDto
{
    public int RowNo { get; set; }
    public string? Wbs { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Kind defaults to "Zadanie" and Include defaults to true, so a row built without setting them
    /// carries that kind and is marked as included.
    /// </summary>
    public string Kind { get; set; } = "Zadanie";
    public int Depth { get; set; }
    public string? ObligorParty { get; set; }
    public DateOnly? Start { get; set; }
    public DateOnly? End { get; set; }
    public int Percent { get; set; }
    public string? AssigneeName { get; set; }
    public Guid? AssigneeUserId { get; set; }
    public string? Status { get; set; }
    public string? Note { get; set; }
    public string? Ref { get; set; }
    public string? PredecessorsText { get; set; }
    /// <summary>
    /// PredecessorsText keeps the raw text next to the structured Predecessors list, which starts
    /// empty rather than null.
    /// </summary>
    public List<ScheduleImportPredecessorDto> Predecessors { get; set; } = [];
    public bool Include { get; set; } = true;
    public Guid? MatchedTaskId { get; set; }
    public string? Match { get; set; }
    public List<string> Warnings { get; set; } = [];
}

public class ScheduleImportPredecessorDto
{
    public int RowNo { get; set; }
    /// <summary>
    /// Type defaults to "FS" and LagWorkDays to 0. RowNo is an int, like
    /// ScheduleImportRowDto.RowNo, rather than a task Guid.
    /// </summary>
    public string Type { get; set; } = "FS";
    public int LagWorkDays { get; set; }
}

public class ScheduleImportCommitRequest
{
    public Guid? ScheduleId { get; set; }
    public string? Name { get; set; }
    public string? FileName { get; set; }
    /// <summary>
    /// Mode defaults to "append" and CreateVersion to true, and ScheduleId is nullable. Rows uses
    /// the same row type that the preview returns, so previewed rows can be posted back unchanged.
    /// </summary>
    public string Mode { get; set; } = "append";
    public bool CreateVersion { get; set; } = true;
    public List<ScheduleImportRowDto> Rows { get; set; } = [];
}

public class ScheduleNoticeDto
{
    public Guid ReplyId { get; set; }
    public Guid ContractId { get; set; }
    public string Kind { get; set; } = "ScheduleNotice";
    public string? NoticeRef { get; set; }
    public string Form { get; set; } = "Email";
    /// <summary>
    /// Formality and Firmness both start at 6, Form at "Email" and DraftStatus at "None". Plan
    /// starts as a new TopicLetterPlanDto rather than null.
    /// </summary>
    public int Formality { get; set; } = 6;
    public int Firmness { get; set; } = 6;
    public string Status { get; set; } = string.Empty;
    public string? Stage { get; set; }
    public string? Error { get; set; }
    public TopicLetterPlanDto Plan { get; set; } = new();
    public string DraftStatus { get; set; } = "None";
    public string? DraftText { get; set; }
    public string? Subject { get; set; }
    public string? Recipient { get; set; }
    public string? RecipientEmail { get; set; }
    public string? RecipientRole { get; set; }
    public bool RecipientMissing { get; set; }
    public bool CanSendViaAssistant { get; set; }
    public DateTime? CopiedAt { get; set; }
    public DateTime? SentAt { get; set; }
    public List<ScheduleObstacleDto> Obstacles { get; set; } = [];
    public List<string> Warnings { get; set; } = [];
    public DateTime UpdatedAt { get; set; }
}

public class ScheduleNoticeStartRequest
{
    public string? Form { get; set; }
    /// <summary>
    /// Form, Formality and Firmness are nullable here, unlike on ScheduleNoticeDto, so a request
    /// can leave any of them unset. ObstacleIds holds Guids of the same type as
    /// ScheduleObstacleDto.Id.
    /// </summary>
    public int? Formality { get; set; }
    public int? Firmness { get; set; }
    public bool ReserveCosts { get; set; }
    public bool AllowUnverified { get; set; }
    public List<Guid> ObstacleIds { get; set; } = [];
}

public class ScheduleNoticeDraftRequest
{
    public string DraftText { get; set; } = string.Empty;
}

public class ScheduleNoticeToneRequest
{
    public int? Formality { get; set; }
    public int? Firmness { get; set; }
    public string? Form { get; set; }
    public bool ReserveCosts { get; set; }
}

public class ScheduleNoticeSendRequest
{
    /// <summary>
    /// Mode defaults to "Copy", To is optional, and ConfirmNewAddresses starts false.
    /// </summary>
    public string Mode { get; set; } = "Copy";
    public string? To { get; set; }
    public bool ConfirmNewAddresses { get; set; }
}

public class ScheduleNoticeSentRequest
{
    public string NoticeRef { get; set; } = string.Empty;
}

public class ScheduleNoticeAiRequest
{
    public string? Instruction { get; set; }
}

/// <summary>Kolumna podglądu importu harmonogramu.</summary>
public class ScheduleImportColumnDto
{
}
