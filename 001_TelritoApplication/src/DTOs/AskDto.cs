using Telrito.Application.Services.Interfaces;

namespace Telrito.Application.DTOs;

public class ProjectAskRequest
{
    public string Question { get; set; } = string.Empty;

    /// <summary>
    /// Poprzednie wypowiedzi w tej rozmowie, starsze najpierw.
    /// </summary>
    public List<AskTurnDto> History { get; set; } = new();

    /// <summary>
    /// This is never read from or written to JSON. Only server code can attach a sink, and it is
    /// null for every deserialised request.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public IAnswerStreamSink Sink { get; set; }

    public AskRouteDto Route { get; set; }

    /// <summary>Plik pominięty przy szukaniu.</summary>
    public Guid? ExcludeFileId { get; set; }

    public bool AllowDeepScan { get; set; }

    public bool Clarify { get; set; }

    /// <summary>
    /// Ignored by the serializer, so a client cannot switch it on. It is false after
    /// deserialisation unless server code sets it.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool StreamAgreement { get; set; }
}

public class ProjectAnswerDto
{
    public string Answer { get; set; }
    public bool Found { get; set; }

    /// <summary>
    /// Set when no answer could be produced. It is a message, not a flag, and null otherwise.
    /// </summary>
    public string Unavailable { get; set; }

    public Guid? PendingJobId { get; set; }

    public string FollowUp { get; set; }

    public string EffectiveQuestion { get; set; }

    public List<string> Searched { get; set; } = new();
    public List<AskSourceDto> Sources { get; set; } = new();

    public bool FullScan { get; set; }

    /// <summary>
    /// An empty list means no button choices are offered alongside FollowUp.
    /// </summary>
    public List<AskOptionDto> FollowUpOptions { get; set; } = new();
}

/// <summary>
/// Jeden wariant pytania powrotnego — tekst na przycisk i pytanie do zadania.
/// </summary>
public class AskOptionDto
{
    public string Label { get; set; } = string.Empty;
    public string Question { get; set; } = string.Empty;
}

/// <summary>
/// Rodzaje źródeł odpowiedzi i ich etykiety po polsku.
/// </summary>
public static class AskSourceKinds
{
    public const string Clause = "clause";
    public const string Fact = "fact";
    public const string Letter = "letter";
    public const string File = "file";
    public const string Mail = "mail";
    public const string Issue = "issue";
    public const string Timeline = "timeline";
    public const string Design = "design";
    public const string Schedule = "schedule";
    public const string Web = "web";

    /// <summary>
    /// The Labels dictionary uses the default ordinal, case-sensitive string comparer. "clause"
    /// finds "zapis umowy" but "Clause" does not. It is exposed read-only, but the instance itself
    /// is shared static state.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Clause] = "zapis umowy",
        [Fact] = "ustalenie z umowy",
        [Letter] = "pismo",
        [File] = "plik",
        [Mail] = "wiadomość",
        [Issue] = "sprawa",
        [Timeline] = "termin z osi czasu",
        [Design] = "dokumentacja projektowa",
        [Schedule] = "harmonogram",
        [Web] = "strona www",
    };

    /// <summary>
    /// Returns the Polish label for known kinds. For null or any kind without an entry in Labels,
    /// it returns "źródło" instead of throwing.
    /// </summary>
    public static string Label(string kind)
        => kind != null && Labels.TryGetValue(kind, out var label) ? label : "źródło";
}

public class AskRouteDto
{
    public string Group { get; set; }
    public bool AllGroups { get; set; }
    public string Missing { get; set; }

    /// <summary>
    /// Dozwolone rodzaje źródeł.
    /// </summary>
    public List<string> Sources { get; set; } = new();

    /// <summary>
    /// A route without a mode falls back to "JednaWartosc".
    /// </summary>
    public string Mode { get; set; } = "JednaWartosc";
    public List<string> Terms { get; set; } = new();
}

/// <summary>Wcześniejsza wypowiedź w rozmowie: kto mówił i co powiedział.</summary>
public class AskTurnDto
{
    public string Role { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
}

/// <summary>
/// Source of an answer; Kind is one of AskSourceKinds and Url is relative to the server.
/// </summary>
public class AskSourceDto
{
    public string Kind { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public string? Detail { get; set; }
    public string? Url { get; set; }
    public string? Quote { get; set; }
    public Guid? FileId { get; set; }
}
