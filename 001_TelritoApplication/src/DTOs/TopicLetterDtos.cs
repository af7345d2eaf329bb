/*
 * Shapes for a letter drafted within a topic: the letter record with its status, draft text,
 * versions, warnings and result links, and the plan that steers the draft. Because Plan is created
 * by its initializer, a new letter object comes with a plan already holding the default form,
 * formality, firmness and tone.
 */
namespace Telrito.Application.DTOs;

public class TopicLetterDto
{
    public Guid Id { get; set; }
    public Guid TopicId { get; set; }
    public string Status { get; set; } = string.Empty;
    /// <summary>
    /// Plan is initialized with new(), so it is non-null unless a caller sets it to null.
    /// </summary>
    public TopicLetterPlanDto Plan { get; set; } = new();

    /// <summary>
    /// DraftText is nullable, while DraftStatus is a non-null string that starts empty.
    /// </summary>
    public string? DraftText { get; set; }

    public string DraftStatus { get; set; } = string.Empty;
    public List<DraftVersionDto> Versions { get; set; } = [];
    public List<DraftWarningDto> Warnings { get; set; } = [];
    public string? Stage { get; set; }
    public string? Error { get; set; }
    public Guid? FinalFileId { get; set; }
    public Guid? ResultLetterId { get; set; }
    public string? ResultLabel { get; set; }
    public DateTime? SentAt { get; set; }
}

public class TopicLetterPlanDto
{
    public string Form { get; set; } = "Letter";
    /// <summary>
    /// Formality defaults to 8 and Firmness to 5; both are plain ints with no range enforced here.
    /// </summary>
    public int Formality { get; set; } = 8;
    public int Firmness { get; set; } = 5;
    /// <summary>
    /// Tone defaults to "Rzeczowy" and Form to "Letter".
    /// </summary>
    public string Tone { get; set; } = "Rzeczowy";
    public List<TopicLetterPointDto> Points { get; set; } = [];
    public List<string> OwnDemands { get; set; } = [];
    public List<string> Reservations { get; set; } = [];
    public List<ReplyAttachmentDto> Attachments { get; set; } = [];
    /// <summary>
    /// PeriodFrom and PeriodTo are optional typed dates beside the free-text Period, and nothing
    /// links the three.
    /// </summary>
    public DateOnly? PeriodFrom { get; set; }
    public DateOnly? PeriodTo { get; set; }

    public string? Recipient { get; set; }
    public string? RecipientRole { get; set; }

    public string? Title { get; set; }
    public string? Mode { get; set; }
    public string? Period { get; set; }
    public string? Notes { get; set; }
    public string? RecipientEmail { get; set; }
    public LetterStrategyDto? Strategy { get; set; }
}

/// <summary>Strategia pisma w temacie.</summary>
public class LetterStrategyDto
{
}
