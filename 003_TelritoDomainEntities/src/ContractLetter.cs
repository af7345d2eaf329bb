/*
 * Defines a contract's correspondence register entry and the string constants its fields use. A
 * new letter starts as incoming, on paper, with response status Nowe and analysis status None. The
 * helper classes check those strings by exact, case-sensitive comparison and turn them into Polish
 * display labels. For unknown values they fall back to a default label.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Rejestr korespondencji umowy. Odpowiedź to nowy list z InReplyToLetterId.
/// </summary>
public class ContractLetter
{
    /// <summary>
    /// Id gets a new Guid as soon as the object is built, so the id is known before the row is
    /// saved.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;

    /// <summary>Plik pisma — null gdy list wyłącznie papierowy.</summary>
    public Guid? SourceFileId { get; set; }
    public ProjectFile? SourceFile { get; set; }

    public int RegistryNo { get; set; }
    public int RegistryYear { get; set; }

    /// <summary>Data pisma; null gdy nieznana.</summary>
    public DateOnly? LetterDate { get; set; }

    /// <summary>Data wpływu/nadania.</summary>
    public DateOnly? ReceivedOrSentOn { get; set; }

    /// <summary>
    /// Direction and Channel hold constants from LetterDirections and LetterChannels, and the
    /// defaults make a new letter incoming on paper.
    /// </summary>
    public string Direction { get; set; } = LetterDirections.Przychodzace;
    public string Subject { get; set; } = string.Empty;
    public string Channel { get; set; } = LetterChannels.Papier;

    public Guid? SourceMailMessageId { get; set; }

    /// <summary>Sygnatura pisma drugiej strony.</summary>
    public string? TheirRef { get; set; }

    /// <summary>Nasza sygnatura.</summary>
    public string? OurRef { get; set; }

    /// <summary>Druga strona.</summary>
    public string? OtherParty { get; set; }
    public string? OtherPartyRole { get; set; }

    /// <summary>Rodzaj pisma (LetterKinds) — null do klasyfikacji.</summary>
    public string? Kind { get; set; }

    /// <summary>
    /// A reply points to the letter it answers, so a thread can be followed back through
    /// InReplyToLetterId to a letter where it is null.
    /// </summary>
    public Guid? InReplyToLetterId { get; set; }
    public ContractLetter? InReplyToLetter { get; set; }

    public bool? ResponseRequired { get; set; }
    public string? ResponseRequiredSource { get; set; }
    public string? ResponseRequiredReason { get; set; }
    public DateOnly? ResponseDeadline { get; set; }

    public string? DeadlineSource { get; set; }
    public string? DeadlineQuote { get; set; }
    public Guid? DeadlineClauseId { get; set; }

    public string? Stage { get; set; }
    public string? Error { get; set; }

    public string ResponseStatus { get; set; } = LetterResponseStatus.Nowe;

    public string? SituationJson { get; set; }
    public string? RisksJson { get; set; }
    public string? AdviceJson { get; set; }
    public bool AnalyzedWithoutAgreement { get; set; }
    public int TextLength { get; set; }

    public string AnalysisStatus { get; set; } = LetterAnalysisStatus.None;

    public Guid? CreatedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? AnalyzedAt { get; set; }
    public DateTime? SentAt { get; set; }
    public Guid? SentMailMessageId { get; set; }

    public string? RankDecidedBy { get; set; }
    public DateTime? RankDecidedAt { get; set; }
}

public static class LetterChannels
{
    public const string Papier = "Papier";
    public const string Email = "Email";
    /// <summary>
    /// Only the exact value "Email" gives "e-mail". "Papier", null and any unknown or differently
    /// cased string all give "dokument".
    /// </summary>
    public static string Label(string? channel) => channel == Email ? "e-mail" : "dokument";
    /// <summary>
    /// Unlike Label, this accepts only the two exact constants, so "email" or "Paper" is invalid.
    /// </summary>
    public static bool IsValid(string value) => value == Papier || value == Email;
}

public static class LetterDirections
{
    public const string Przychodzace = "Przychodzace";
    public const string Wychodzace = "Wychodzace";
    /// <summary>
    /// Any value other than "Wychodzace" yields "PRZ". For example, Prefix("Przychodzace") and
    /// Prefix("x") both give "PRZ".
    /// </summary>
    public static string Prefix(string d) => d == Wychodzace ? "WYCH" : "PRZ";
    public static bool IsValid(string d) => d == Przychodzace || d == Wychodzace;
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Przychodzace] = "przychodzące",
        [Wychodzace] = "wychodzące",
    };
    /// <summary>
    /// Null or an unknown direction falls back to the incoming label, so Label("x") returns
    /// "przychodzące".
    /// </summary>
    public static string Label(string? d) =>
        d is not null && Labels.TryGetValue(d, out var v) ? v : Labels[Przychodzace];
}

public static class LetterKinds
{
    public const string Roszczenie = "Roszczenie";
    public const string Wezwanie = "Wezwanie";
    public const string Nota = "Nota";
    public const string Zastrzezenie = "Zastrzezenie";
    public const string ZgloszeniePrzeszkod = "ZgloszeniePrzeszkod";
    public const string Wniosek = "Wniosek";
    public const string Zawiadomienie = "Zawiadomienie";
    public const string OdpowiedzNaNasze = "OdpowiedzNaNasze";
    public const string Informacja = "Informacja";
    public const string Ponaglenie = "Ponaglenie";
    public const string Protokol = "Protokol";
    public const string Inne = "Inne";

    /// <summary>
    /// Four of the twelve kinds count as claim-like: Roszczenie, Wezwanie, Nota and Zastrzezenie.
    /// Null, Inne and every other kind give false.
    /// </summary>
    public static bool IsClaimLike(string? kind) =>
        kind == Roszczenie || kind == Wezwanie || kind == Nota || kind == Zastrzezenie;

    /// <summary>
    /// Validity means membership in Labels, so a constant without a Labels entry would be rejected.
    /// </summary>
    public static bool IsValid(string? kind) => kind is not null && Labels.ContainsKey(kind);

    /// <summary>
    /// Null or unknown kinds show as the label of Inne, "Inne".
    /// </summary>
    public static string Label(string? kind) =>
        kind is not null && Labels.TryGetValue(kind, out var v) ? v : Labels[Inne];

    /// <summary>
    /// Labels is declared after the methods that read it. This works because static field
    /// initializers run before any static method of the class can read the field.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Roszczenie] = "Roszczenie",
        [Wezwanie] = "Wezwanie",
        [Nota] = "Nota obciążeniowa",
        [Zastrzezenie] = "Zastrzeżenie / uwagi",
        [ZgloszeniePrzeszkod] = "Zgłoszenie przeszkód",
        [Wniosek] = "Wniosek",
        [Zawiadomienie] = "Zawiadomienie",
        [OdpowiedzNaNasze] = "Odpowiedź na nasze pismo",
        [Informacja] = "Informacja",
        [Ponaglenie] = "Ponaglenie",
        [Protokol] = "Protokół",
        [Inne] = "Inne",
    };
}
