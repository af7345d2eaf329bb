/*
 * Carries contract, chronicle and message-thread data between the application layer and its
 * callers as plain property bags with no behaviour. ContractDetailDto extends ContractListItemDto,
 * so a detail object also carries Id, Name and Code. SaveContractRequest is the write-side shape,
 * with nearly every field nullable. Chronicle entries point at each other only by Guid, through
 * InReplyToEntryId and RepliedByEntryIds. The thread DTOs point back to those entries by EntryId,
 * so none of these types holds another entry by reference.
 */
using Telrito.Domain.Entities;

namespace Telrito.Application.DTOs;

/// <summary>
/// Full view of one contract on top of the list item's Id, Name and Code; every collection starts
/// as an empty list, so a contract with no members, invitations or parties serializes them as []
/// rather than null.
/// </summary>
public class ContractDetailDto : ContractListItemDto
{
    public string? GeneralContractor { get; set; }
    public string? Engineer { get; set; }
    public string? Address { get; set; }
	    public DateOnly? StartDate { get; set; }
    public DateOnly? EndDate { get; set; }
    /// <summary>
    /// Non-null here with an empty default, while the matching SaveContractRequest.NumberPattern is
    /// nullable.
    /// </summary>
    public string NumberPattern { get; set; } = string.Empty;
    /// <summary>
    /// Plain int, so an unset value reads as 0; the request's ReviewDays is int? and can stay null
    /// instead.
    /// </summary>
    public int ReviewDays { get; set; }
    public List<ContractMemberDto> Members { get; set; } = [];
    public List<ContractInvitationDto> Invitations { get; set; } = [];
    public List<ExternalPartyDto> Parties { get; set; } = [];
    public TemplateSummaryDto? Template { get; set; }
}

/// <summary>
/// Contract data sent for saving; only Name is non-nullable (empty by default), and every other
/// field can be left null.
/// </summary>
public class SaveContractRequest
{
    public string Name { get; set; } = string.Empty;
    public string? ContractNo { get; set; }
    public string? Investor { get; set; }
    public string? GeneralContractor { get; set; }
    public string? Engineer { get; set; }
    public string? Address { get; set; }
    public DateOnly? StartDate { get; set; }
    public DateOnly? EndDate { get; set; }
    public string? NumberPattern { get; set; }
    public int? ReviewDays { get; set; }
}

/// <summary>
/// HasAgreement and Ready are separate flags, both false by default, and Status and AnalyzedAt stay
/// null until set.
/// </summary>
public class ContractFillDto
{
    public bool HasAgreement { get; set; }
    public bool Ready { get; set; }
    public string? Status { get; set; }
    public DateTime? AnalyzedAt { get; set; }
    public string? Subject { get; set; }
    public string? Note { get; set; }
    public List<ContractFillFieldDto> Fields { get; set; } = [];
    public List<string> AppliedNow { get; set; } = [];
}

/// <summary>
/// One chronicle entry: OccurredOn is always a date, while OccurredAt carries an optional exact
/// time; Rank and RankLabel pair a key with its display text, as Kind and KindLabel do in key
/// points.
/// </summary>
public class ChronicleEntryDto
{
    public Guid Id { get; set; }
    public DateOnly OccurredOn { get; set; }
    public DateTime? OccurredAt { get; set; }
    public string? PartyName { get; set; }
    public string? PartyRole { get; set; }
    public string? PersonName { get; set; }
    public string? OurRef { get; set; }
    public string? TheirRef { get; set; }
    public string? RegistryLabel { get; set; }
    /// <summary>
    /// The four InReplyTo fields are nullable and describe one link to an earlier entry: its id,
    /// where the link came from, a confidence and a label.
    /// </summary>
    public Guid? InReplyToEntryId { get; set; }
    public string? InReplyToSource { get; set; }
    public double? InReplyToConfidence { get; set; }
    public string? InReplyToLabel { get; set; }
    public string Rank { get; set; } = string.Empty;
    public string RankLabel { get; set; } = string.Empty;
    public string Direction { get; set; } = string.Empty;
    public string Subject { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public List<ChronicleKeyPointDto> KeyPoints { get; set; } = [];
    /// <summary>
    /// Reverse direction of InReplyToEntryId; because both sides are ids, a reply chain cannot make
    /// serialization recurse.
    /// </summary>
    public List<Guid> RepliedByEntryIds { get; set; } = [];
    public List<ChronicleLinkDto> Links { get; set; } = [];
    public List<ChronicleTopicDto> Topics { get; set; } = [];
    public string AnalysisStatus { get; set; } = string.Empty;
    /// <summary>
    /// Optional source records behind the entry; any combination may be null.
    /// </summary>
    public Guid? LetterId { get; set; }
    public Guid? MailMessageId { get; set; }
    public Guid? FileId { get; set; }
    public int? DaysWithoutReply { get; set; }
}

/// <summary>
/// Ordinal orders the points; DateValue and AmountValue hold typed values beside the text, and
/// decimal keeps amounts exact.
/// </summary>
public class ChronicleKeyPointDto
{
    public int Ordinal { get; set; }
    public string Kind { get; set; } = string.Empty;
    public string KindLabel { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public string? Quote { get; set; }
    public DateOnly? DateValue { get; set; }
    public decimal? AmountValue { get; set; }
    public string? OwnerParty { get; set; }
}

/// <summary>
/// Letters, Messages, Notes and Pending are separate counters set alongside Entries; nothing here
/// ties them to the list's contents.
/// </summary>
public class ChronicleTimelineDto
{
    public List<ChronicleEntryDto> Entries { get; set; } = [];
    public List<string> Parties { get; set; } = [];
    public int Letters { get; set; }
    public int Messages { get; set; }
    public int Notes { get; set; }
    public int Pending { get; set; }
    public List<ChronicleTopicDto> Topics { get; set; } = [];
}

/// <summary>
/// Days is a plain int beside SentOn, so the caller decides how it relates to SentOn.
/// </summary>
public class AwaitingReplyDto
{
    public Guid EntryId { get; set; }
    public Guid? LetterId { get; set; }
    public string Subject { get; set; } = string.Empty;
    public string? RegistryLabel { get; set; }
    public string? PartyName { get; set; }
    public DateOnly SentOn { get; set; }
    public int Days { get; set; }
}

public class ChronicleInReplyToRequest
{
    /// <summary>
    /// Nullable, so a request may carry no target at all.
    /// </summary>
    public Guid? TargetEntryId { get; set; }
}

/// <summary>
/// Four separate counts from one backfill run, all 0 by default.
/// </summary>
public class ChronicleBackfillResultDto
{
    public int Letters { get; set; }
    public int Messages { get; set; }
    public int Linked { get; set; }
    public int TopicEntriesSynced { get; set; }
}

public class ChroniclePersonDto
{
    public string? Name { get; set; }
    public string? Email { get; set; }
    public string? Company { get; set; }
}

public class MessageThreadAttachmentDto
{
    public Guid Id { get; set; }
    public string FileName { get; set; } = string.Empty;
}

/// <summary>
/// One message inside a thread; Flow defaults to "in", KeyPoints are plain strings here rather than
/// ChronicleKeyPointDto, and Resolved starts false.
/// </summary>
public class MessageThreadMessageDto
{
    public Guid EntryId { get; set; }
    public DateOnly OccurredOn { get; set; }
    public DateTime? OccurredAt { get; set; }
    public ChroniclePersonDto? From { get; set; }
    public Guid? MailMessageId { get; set; }
    public Guid? LetterId { get; set; }
    public string? RegistryLabel { get; set; }
    public List<ChroniclePersonDto> To { get; set; } = [];
    public List<ChroniclePersonDto> Cc { get; set; } = [];
    public string Subject { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public List<string> KeyPoints { get; set; } = [];
    public List<MessageThreadAttachmentDto> Attachments { get; set; } = [];
    /// <summary>
    /// Defaults to "in", the same default as MessageThreadDto.Flow.
    /// </summary>
    public string Flow { get; set; } = "in";
    public string Direction { get; set; } = string.Empty;
    public string AnalysisStatus { get; set; } = string.Empty;
    public string? ActionOwner { get; set; }
    public string? ActionNote { get; set; }
    public DateOnly? ActionDue { get; set; }
    public bool Resolved { get; set; }
    public string? Context { get; set; }
    public string? PartiesSource { get; set; }
}

public class MessageThreadLetterDto
{
    public Guid EntryId { get; set; }
    public Guid? LetterId { get; set; }
    public string? RegistryLabel { get; set; }
    public DateOnly OccurredOn { get; set; }
    public string Subject { get; set; } = string.Empty;
    public string Direction { get; set; } = string.Empty;
}

/// <summary>
/// Thread summary over messages and letters; State defaults to "info", and Attachments is a count
/// here, whereas each message lists its attachments.
/// </summary>
public class MessageThreadDto
{
    public DateOnly? DueOn { get; set; }
    public string? LastSummary { get; set; }
    public DateOnly FirstOn { get; set; }
    public DateOnly LastOn { get; set; }
    public DateTime? LastAt { get; set; }
    public int Count { get; set; }
    public List<string> Participants { get; set; } = [];
    /// <summary>
    /// Kept as its own string beside the Participants list, so the two are filled separately.
    /// </summary>
    public string ParticipantsLine { get; set; } = string.Empty;
    public string Key { get; set; } = string.Empty;
    public string Subject { get; set; } = string.Empty;
    public List<MessageThreadLetterDto> Letters { get; set; } = [];
    public List<MessageThreadMessageDto> Messages { get; set; } = [];
    public string State { get; set; } = "info";
    public string StateLabel { get; set; } = string.Empty;
    public string Flow { get; set; } = "in";
    public string? FlowFrom { get; set; }
    public int Attachments { get; set; }
    public List<string> FlowTo { get; set; } = [];
}

public class MessageThreadsDto
{
    public int Messages { get; set; }
    public int Pending { get; set; }
    public List<MessageThreadDto> Threads { get; set; } = [];
    public List<string> Parties { get; set; } = [];
    /// <summary>
    /// Maps a state key to a count, starting empty.
    /// </summary>
    public Dictionary<string, int> States { get; set; } = [];
}

/// <summary>
/// Resolved defaults to true, so a request object built without setting it asks to mark the entry
/// resolved; false must be given explicitly.
/// </summary>
public class ThreadResolveRequest
{
    public Guid EntryId { get; set; }
    public bool Resolved { get; set; } = true;
}

/// <summary>Kontrakt na liście kontraktów, do których należy użytkownik.</summary>
public class ContractListItemDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
}

/// <summary>Członek kontraktu.</summary>
public class ContractMemberDto
{
}

/// <summary>Zaproszenie do kontraktu.</summary>
public class ContractInvitationDto
{
}

/// <summary>Strona zewnętrzna kontraktu.</summary>
public class ExternalPartyDto
{
}

/// <summary>Podsumowanie szablonu kontraktu.</summary>
public class TemplateSummaryDto
{
}

/// <summary>Wartość znaleziona przy odczycie pliku kontraktu.</summary>
public class ContractFillFieldDto
{
}

/// <summary>Zaproszenie osoby do kontraktu.</summary>
public class InviteRequest
{
}

/// <summary>Strona zewnętrzna do zapisania.</summary>
public class SavePartyRequest
{
}

/// <summary>Powiązanie wpisu kroniki.</summary>
public class ChronicleLinkDto
{
}

/// <summary>Temat wpisu kroniki lub osi czasu.</summary>
public class ChronicleTopicDto
{
}

/// <summary>Pełny obraz dostępu do kontraktu.</summary>
public class TeamAccessDto
{
}

/// <summary>Wiersz macierzy dostępu: folder, dokument lub harmonogram.</summary>
public class AccessObjectDto
{
}

/// <summary>Uprawnienie do zapisania: jego obiekty i prawa.</summary>
public class SaveAccessGrantRequest
{
}
