using System.Text.Json.Serialization;
using Telrito.Application.Services.Interfaces;

namespace Telrito.Application.DTOs;

/// <summary>Jedno ustalenie umowne w wydaniu API.</summary>
public class AgreementFactDto
{
    /// <summary>
    /// Strings initialised to string.Empty serialise as "" when never set. Strings without an
    /// initialiser, such as Quote or Currency, serialise as null.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ClauseId { get; set; }
    public string ClauseRef { get; set; } = string.Empty;
    public string Category { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;

    /// <summary>Pokazywana wartość — po polsku, tak jak w tekście.</summary>
    public string ValueText { get; set; } = string.Empty;

    /// <summary>Cytat z umowy, którym wartość podparto.</summary>
    public string Quote { get; set; }

    /// <summary>
    /// These typed fields sit beside ValueText, which stays the text shown to users. Each is
    /// nullable and stays null when the fact carries no value of that kind.
    /// </summary>
    public decimal? AmountValue { get; set; }
    public string Currency { get; set; }
    public bool? IsNet { get; set; }
    public decimal? PercentValue { get; set; }
    /// <summary>
    /// System.Text.Json writes DateOnly as an ISO date, for example "2025-03-31", and reads that
    /// same form back.
    /// </summary>
    public DateOnly? DateValue { get; set; }
    /// <summary>
    /// This is a whole number of days, unsigned in meaning but not constrained here. DurationAnchor
    /// names what the count runs from.
    /// </summary>
    public int? DurationDays { get; set; }
    public string DurationAnchor { get; set; }

    /// <summary>Strona zobowiązana, jeśli tekst rozdziela obowiązki.</summary>
    public string ObligorParty { get; set; }

    public string GroupName { get; set; }

    /// <summary>
    /// This is a plain bool, so a fact deserialised without this field counts as not verified.
    /// </summary>
    public bool Verified { get; set; }
}

public class AgreementChatRequest
{
    /// <summary>
    /// Defaults to "" rather than null, so code reading the question never meets null from a
    /// request that omitted it.
    /// </summary>
    public string Question { get; set; } = string.Empty;
    public string Mode { get; set; }
    public List<AskTurnDto> History { get; set; } = new();
    /// <summary>
    /// Lists start empty rather than null, so an omitted array in the request body gives an empty
    /// list.
    /// </summary>
    public List<string> Terms { get; set; } = new();

    /// <summary>Materiał dodatkowy — pokazywany modelowi razem z umową, ale nie jest jej treścią.</summary>
    public List<string> SideMaterial { get; set; } = new();

    public bool AllowDeepScan { get; set; }

    /// <summary>
    /// System.Text.Json skips this property in both directions. A client can never supply it, and
    /// only server code can set it; it stays null unless set.
    /// </summary>
    [JsonIgnore]
    public IAnswerStreamSink Sink { get; set; }
}

public class AgreementSearchResponse
{
    /// <summary>
    /// The default "lexical" means a response whose mode was never assigned still reports one.
    /// </summary>
    public string Mode { get; set; } = "lexical";
    public string Answer { get; set; }
    public List<AgreementFactDto> MatchedFacts { get; set; } = new();

    /// <summary>
    /// Like the other lists here, this serialises as [] rather than null when nothing matched.
    /// </summary>
    public List<AgreementHitDto> Hits { get; set; } = new();

    /// <summary>Pytanie powrotne do użytkownika, gdy odpowiedź nie wystarczyła.</summary>
    public string FollowUp { get; set; }

    /// <summary>
    /// Pytanie w wersji samodzielnej, gdy bieżące pytanie odwoływało się do wcześniejszej rozmowy.
    /// Null, gdy nie zmieniono pytania.
    /// </summary>
    public string EffectiveQuestion { get; set; }

    /// <summary>
    /// A plain bool, false unless set. It is independent of whether Answer or Hits hold anything.
    /// </summary>
    public bool Found { get; set; }

    public Guid? PendingJobId { get; set; }

    public bool FullScan { get; set; }
}

public class AgreementHitDto
{
    public Guid ClauseId { get; set; }
    public string Ref { get; set; } = string.Empty;
    public string Heading { get; set; }
    public string Text { get; set; } = string.Empty;
    public List<AgreementFactDto> Facts { get; set; } = new();
    public double Score { get; set; }
    public int? PageFrom { get; set; }

    /// <summary>More facts than the ones shown here.</summary>
    public int MoreFacts { get; set; }
}

/// <summary>Załącznik do umowy.</summary>
public class AgreementAttachmentDto
{
    public Guid Id { get; set; }
    public int Number { get; set; }
    public string Title { get; set; }
    public Guid? SourceFileId { get; set; }
    public string SourceFileName { get; set; }

    public string Kind { get; set; }
    public string KindLabel { get; set; }

    public string Description { get; set; }
    public bool IsForm { get; set; }
    public double FormScore { get; set; }

    public string DisplayRef { get; set; } = string.Empty;

    public string ContentSource { get; set; } = string.Empty;

    /// <summary>Plik istnieje, ale nie ma z niego treści.</summary>
    public bool ContentMissing { get; set; }

    /// <summary>
    /// The page range is nullable at both ends, so either bound can be unknown independently.
    /// </summary>
    public int? PageFrom { get; set; }
    public int? PageTo { get; set; }
    public int PartCount { get; set; }
    public int TextLength { get; set; }
    public int FactCount { get; set; }
}

public class AttachFileRequest
{
    public Guid FileId { get; set; }
    public int Number { get; set; }
    public string Title { get; set; }
}

public class AgreementTimelineDto
{
    public DateTime GeneratedAt { get; set; }
    public List<TimelinePhaseDto> Phases { get; set; } = new();
    public List<TimelineEventDto> Events { get; set; } = new();
    public List<TimelineRecurringDto> Recurring { get; set; } = new();

    /// <summary>Nieterminowe zobowiązania proceduralne.</summary>
    public List<TimelineProceduralDto> Procedural { get; set; } = new();

    /// <summary>Źródła terminów widoczne na osi czasu.</summary>
    public List<TimelineSourceDto> Sources { get; set; } = new();
}

public class TimelineSourcesRequest
{
    /// <summary>Identyfikatory źródeł aktywnych na osi czasu.</summary>
    public List<int> Enabled { get; set; } = new();
}

/// <summary>Obliczona, zakotwiczona lub szacunkowa data z umowy.</summary>
public class TimelineEventDto
{
    public bool Major { get; set; }

    public bool Minor { get; set; }

    public Guid FactId { get; set; }
    public Guid ClauseId { get; set; }
    public string Ref { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    /// <summary>
    /// This is a non-nullable DateOnly, so an event deserialised without a date gets 0001-01-01.
    /// </summary>
    public DateOnly Date { get; set; }
    public bool Computed { get; set; }
    public bool Estimated { get; set; }
    /// <summary>
    /// A missing type falls back to "milestone".
    /// </summary>
    public string Type { get; set; } = "milestone";
    public string Key { get; set; } = string.Empty;
    public string AnchorNote { get; set; }
    public string Obligor { get; set; }

    /// <summary>Stan wykonania obowiązku.</summary>
    public bool Done { get; set; }

    /// <summary>Data wykonania obowiązku.</summary>
    public DateOnly? DoneOn { get; set; }
}

public class AgreementInterfaceDto
{
    public List<AgreementInterfaceTableDto> Tables { get; set; } = new();
}

public class AgreementInterfaceMarkDto
{
    public string Trade { get; set; } = string.Empty;
    /// <summary>
    /// An entry sent without a marker gets "X".
    /// </summary>
    public string Marker { get; set; } = "X";
}

public class SetInterfaceTradesRequest
{
    public List<string> Trades { get; set; } = new();
}

/// <summary>Umowa kontraktu.</summary>
public class AgreementDto
{
}

/// <summary>Zapis umowy.</summary>
public class AgreementClauseDto
{
}

/// <summary>Oznaczenie obowiązku z osi czasu jako wykonanego lub nie.</summary>
public class AgreementTaskRequest
{
}

/// <summary>Tabela punktów styku umowy.</summary>
public class AgreementInterfaceTableDto
{
}

/// <summary>Etap na osi czasu umowy.</summary>
public class TimelinePhaseDto
{
}

/// <summary>Obowiązek cykliczny na osi czasu umowy.</summary>
public class TimelineRecurringDto
{
}

/// <summary>Obowiązek proceduralny bez daty.</summary>
public class TimelineProceduralDto
{
}

/// <summary>Źródło terminów pokazanych na osi czasu.</summary>
public class TimelineSourceDto
{
}
