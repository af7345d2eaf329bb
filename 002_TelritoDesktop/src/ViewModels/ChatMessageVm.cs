using Telrito.Application.DTOs;
using Telrito.Desktop.Api;
using System.Text.RegularExpressions;

namespace Telrito.Desktop.ViewModels;

/// <summary>
/// Pojedyncza wiadomość w dymku. Dla odpowiedzi źródła są już rozwiązane
/// na linki absolutne - widok dostaje gotowe do otwarcia adresy.
/// </summary>
public sealed partial class ChatMessageVm : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    public const string RoleUser = "user";
    public const string RoleAssistant = "assistant";

    public string Role { get; }
    public string Text { get; }
    public DateTime Time { get; }
    public string? FollowUp { get; }
    public bool IsError { get; }
    public IReadOnlyList<ChatSourceVm> Sources { get; }
    public IReadOnlyList<ChatOptionVm> Options { get; }
    public Guid? PendingJobId { get; }

    /// <summary>
    /// Odpowiedź z "Pełnej lektury dokumentacji" - wyróżniona ikoną i
    /// opisem w ramce.
    /// </summary>
    public bool IsDeepScanResult { get; }

    /// <summary>Odpowiedź pisana na bieżąco - rozwija się słowo po słowie.</summary>
    public bool IsStreaming { get; }

    /// <summary>Podział odpowiedzi na tekst i źródła - każde źródło zwijalny przycisk.</summary>
    public IReadOnlyList<AnswerSegment> Segments { get; }

    /// <summary>Bieżący etap pełnej lektury dokumentacji.</summary>
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    private string? deepScanStage;

    /// <summary>
    /// Poczekalnia - czym sesja systemu właśnie się zajmuje. Ramka opisu na
    /// dymku od razu na wysłane pytanie.
    /// </summary>
    public string? WaiterText { get; init; }

    /// <summary>Dymek odpowiedzi powstający na bieżąco - tło czeka z poczekalnią.</summary>
    public static ChatMessageVm Streaming(string? waiter = null) => new(
        RoleAssistant, "", DateTime.Now, null, null, false, null, null, false, true)
    { WaiterText = waiter };

    /// <summary>
    /// Odwołania w nawiasach kwadratowych ([NNN] / [BGT · NNN] / [TMK · STR-NN])
    /// wewnątrz odpowiedzi - od 2 do 140 znaków bez nawiasów i nowych linii.
    /// </summary>
    private static readonly Regex RefPattern = new(
        @"\[([^\[\]\n]{2,140})\]", RegexOptions.Compiled);

    /// <summary>
    /// Segmenty pokazywane są dopiero po zakończeniu pisania - wcześniej
    /// widok pokazuje tekst dopisywany na bieżąco.
    /// </summary>
    public bool ShowSegments => !IsStreaming;

    /// <summary>
    /// Etap odpowiedzi ("szybka" / "sprawdzona") - wyznacza etykietę w ramce.
    /// Null dla zwykłej odpowiedzi.
    /// </summary>
    public string? Stage { get; init; }

    /// <summary>Etykieta ramki nad dymkiem - null, gdy odpowiedź jej nie ma.</summary>
    public string? BadgeText
    {
        get
        {
            // The deep scan badge takes precedence over any stage label.
            if (IsDeepScanResult) return "📖  ODPOWIEDŹ Z PEŁNEJ LEKTURY DOKUMENTACJI";
            return Stage switch
            {
                ChatStages.Fast => "⚡  SZYBKA ODPOWIEDŹ - SPRAWDZAM JĄ DALEJ",
                ChatStages.Checked => "✔  ODPOWIEDŹ SPRAWDZONA",
                _ => null,
            };
        }
    }

    public bool HasBadge => BadgeText is not null;
    public bool HasFollowUp => !string.IsNullOrWhiteSpace(FollowUp);
    public bool HasSources => Sources.Count > 0;
    public bool HasOptions => Options.Count > 0;
    /// <summary>
    /// Options appear inline with the follow-up question when there is one, otherwise below the
    /// answer; exactly one of these is true whenever options exist.
    /// </summary>
    public bool ShowOptionsInline => HasOptions && HasFollowUp;
    public bool ShowOptionsBelow => HasOptions && !HasFollowUp;
    public string SourcesHeader => $"Podstawa ({Sources.Count})";
    public string TimeText => Time.ToString("HH:mm");

    /// <summary>Tekst odpowiedzi dopisywany na bieżąco podczas pisania.</summary>
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    private string streamText = "";

    public ChatMessageVm(string role, string text, DateTime time,
        string? followUp = null, IReadOnlyList<ChatSourceVm>? sources = null,
        bool isError = false, IReadOnlyList<ChatOptionVm>? options = null,
        Guid? pendingJobId = null, bool deepScan = false, bool streaming = false)
    {
        Role = role;
        Text = text;
        Time = time;
        FollowUp = followUp;
        Sources = sources ?? Array.Empty<ChatSourceVm>();
        Options = options ?? Array.Empty<ChatOptionVm>();
        IsError = isError;
        PendingJobId = pendingJobId;
        IsDeepScanResult = deepScan;
        IsStreaming = streaming;
        // Only assistant messages are scanned for references; a user message is always one plain
        // segment, even if it contains brackets.
        Segments = role == RoleAssistant
            ? ParseSegments(Text, Sources)
            : new[] { new AnswerSegment(Text, null) };
    }

    static IReadOnlyList<AnswerSegment> ParseSegments(
        string text, IReadOnlyList<ChatSourceVm> sources)
    {
        var list = new List<AnswerSegment>();
        var cursor = 0;
        foreach (Match match in RefPattern.Matches(text))
        {
            // A bracketed reference that matches no source is skipped and left inside the
            // surrounding plain text, so only resolvable references become clickable segments.
            var source = ResolveRef(match.Groups[1].Value, sources);
            if (source is null) continue;
            if (match.Index > cursor)
                list.Add(new AnswerSegment(text[cursor..match.Index], null));
            list.Add(new AnswerSegment(match.Value, source));
            // The cursor moves past the whole match including brackets; text between two
            // references becomes its own plain segment, and empty text yields an empty segment
            // list.
            cursor = match.Index + match.Length;
        }
        if (cursor < text.Length)
            list.Add(new AnswerSegment(text[cursor..], null));
        return list;
    }

    /// <summary>
    /// Collapses runs of spaces to one and trims, so "BGT  ·  12" and "BGT · 12" compare equal;
    /// tabs and other whitespace are left as they are.
    /// </summary>
    internal static string Norm(string value) => string.Join(' ',
        value.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));

    internal static (string File, string Ref) Parts(string value)
    {
        // The last "·" splits file from reference, so a file name that itself contains "·" stays
        // whole; without "·" the file part is empty.
        var split = value.LastIndexOf('·');
        return split >= 0
            ? (value[..split].Trim(), value[(split + 1)..].Trim())
            : ("", value.Trim());
    }

    /// <summary>
    /// Dopasowanie odwołania w odpowiedzi do źródła - najpierw pełna etykieta
    /// po normalizacji białych znaków, dalej samo odwołanie po znaku "·",
    /// a przy kilku trafieniach także nazwa pliku przed nim.
    /// </summary>
    static ChatSourceVm? ResolveRef(string reference, IReadOnlyList<ChatSourceVm> sources)
    {
        var wanted = Norm(reference);
        var exact = sources.FirstOrDefault(s => string.Equals(
            Norm(s.Label), wanted, StringComparison.OrdinalIgnoreCase));
        if (exact is not null) return exact;

        var (wantedFile, wantedRef) = Parts(wanted);
        // A reference part shorter than two characters is too weak to match on, for example "[BGT
        // · 1]" gives "1" and resolves to nothing.
        if (wantedRef.Length < 2) return null;

        var byRef = sources
            .Where(s => string.Equals(Parts(Norm(s.Label)).Ref, wantedRef,
                StringComparison.OrdinalIgnoreCase))
            .ToList();
        if (byRef.Count == 0) return null;
        // With one candidate, or no file name before "·" in the reference, the first source with
        // the same reference wins without comparing file names.
        if (byRef.Count == 1 || wantedFile.Length == 0) return byRef[0];

        // Several sources share the reference: the first whose file name prefix-matches is taken,
        // otherwise the first candidate, so a resolvable reference never falls back to null here.
        return byRef.FirstOrDefault(s =>
            FileMatches(Parts(Norm(s.Label)).File, wantedFile))
            ?? byRef[0];
    }

    /// <summary>
    /// Porównanie nazw plików po obcięciu wielokropka, kropek i spacji na
    /// końcu - nazwy pasują, gdy jedna jest początkiem drugiej albo któraś
    /// jest pusta.
    /// </summary>
    internal static bool FileMatches(string a, string b)
    {
        // Trimming the ellipsis and trailing dots lets a shortened name like "Umowa…" match "Umowa
        // główna.pdf" by prefix.
        a = a.TrimEnd('…', '.', ' ');
        b = b.TrimEnd('…', '.', ' ');
        // An empty name on either side counts as a match, so a label without a file part never
        // excludes a candidate.
        if (a.Length == 0 || b.Length == 0) return true;
        return a.StartsWith(b, StringComparison.OrdinalIgnoreCase)
            || b.StartsWith(a, StringComparison.OrdinalIgnoreCase);
    }
    public static ChatMessageVm FromAnswer(ProjectAnswerDto answer, string serverUrl,
        IReadOnlyList<ChatOptionVm>? options = null, string? stage = null)
    {
        // Answer text takes priority over the unavailability note, and the fixed sentence is used
        // only when both are null.
        var text = answer.Answer ?? answer.Unavailable
            ?? "Nie znalazłem odpowiedzi w aktach kontraktu.";
        var sources = answer.Sources
            .Select(s => new ChatSourceVm(s, serverUrl))
            .ToList();
        // Streaming stays off here, so segments are shown at once for a completed answer.
        return new ChatMessageVm(RoleAssistant, text, DateTime.Now,
            answer.FollowUp, sources, options: options, pendingJobId: answer.PendingJobId)
        {
            SearchedText = answer.Searched.Count > 0
                ? "Szukałem: " + string.Join(" · ", answer.Searched) : null,
            Stage = stage,
        };
    }

    /// <summary>Czego szukano przy odpowiedzi - pokazane pod dymkiem.</summary>
    public string? SearchedText { get; init; }
    public bool HasSearched => SearchedText is not null;

    /// <summary>
    /// Wynik "Pełnej lektury dokumentacji" - wyróżniony ramką i ikoną.
    /// </summary>
    public static ChatMessageVm DeepScanResult(DesignChatJobDto job)
    {
        var text = job.Answer
            ?? "Przeczytałem całą dokumentację - odpowiedzi na to pytanie w niej nie ma.";
        var options = job.Suggestions
            .Select(s => new ChatOptionVm(s, s))
            .ToList();
        // Deep scan results never carry sources, so their bracketed references stay plain text;
        // each suggestion serves as both button label and question.
        return new ChatMessageVm(RoleAssistant, text, DateTime.Now, null, null, false,
            options, null, deepScan: true);
    }

    /// <summary>Wiadomość o błędzie.</summary>
    public static ChatMessageVm Error(string text) =>
        new(RoleAssistant, text, DateTime.Now, null, null, isError: true);

    /// <summary>
    /// Kopia odpowiedzi bez oczekującego zadania i poza trybem pisania.
    /// </summary>
    public ChatMessageVm Settled() => new(Role, Text, Time, FollowUp, Sources,
        IsError, Options, null, IsDeepScanResult)
    {
        SearchedText = SearchedText, Stage = Stage,
    };

    /// <summary>Postać do zapisu historii rozmowy.</summary>
    public StoredMessage ToStored() => new()
    {
        Role = Role,
        Text = Text,
        TimeUtc = Time.ToUniversalTime(),
        FollowUp = FollowUp,
        Sources = Sources.Count == 0 ? null : Sources.Select(s => s.ToStored()).ToList(),
        Options = Options.Count == 0 ? null : Options.Select(o => o.ToStored()).ToList(),
        PendingJobId = PendingJobId,
        DeepScan = IsDeepScanResult,
        Searched = SearchedText,
        Stage = Stage,
    };

    /// <summary>Odtworzenie wiadomości z zapisanej historii rozmowy.</summary>
    public static ChatMessageVm FromStored(StoredMessage stored, string serverUrl) => new(
        stored.Role, stored.Text, stored.TimeUtc.ToLocalTime(),
        stored.FollowUp,
        stored.Sources?.Select(s => new ChatSourceVm(s, serverUrl)).ToList(),
        isError: false,
        stored.Options?.Select(o => new ChatOptionVm(o.Label, o.Question)).ToList(),
        stored.PendingJobId,
        stored.DeepScan)
    {
        // IsError is not stored and is rebuilt as false, so a restored error message shows as a
        // normal answer.
        SearchedText = stored.Searched,
        Stage = stored.Stage,
    };
}

/// <summary>
/// Opcja odpowiedzi w dymku - przycisk przesyłający przygotowany
/// szkic pytania jako nowe zapytanie.
/// </summary>
/// <param name="Label">Tekst na przycisku.</param>
/// <param name="Question">Szkic podstawiany w okno pytania.</param>
public sealed record ChatOptionVm(string Label, string Question)
{
    public StoredChatOption ToStored() => new() { Label = Label, Question = Question };
}

/// <summary>
/// Kawałek odpowiedzi - zwykły tekst albo odwołanie do źródła.
/// </summary>
/// <param name="Text">Treść odcinka.</param>
/// <param name="Source">Podstawa, gdy odcinek jest odwołaniem do źródła.</param>
public sealed record AnswerSegment(string Text, ChatSourceVm? Source)
{
    public bool IsRef => Source is not null;
}

/// <summary>
/// Źródło przy odpowiedzi - rozwiązany link z opisem rodzaju i cytatem
/// wyjętym z dokumentu.
/// </summary>
public sealed class ChatSourceVm
{
    private readonly string? _relativeUrl;

    public string Kind { get; }
    public string Label { get; }
    public string? Detail { get; }
    public string? Quote { get; }
    /// <summary>Link absolutny - względny poprzedzony adresem serwera.</summary>
    public string? AbsoluteUrl { get; }

    public string KindLabel => AskSourceKinds.Label(Kind);
    public bool HasUrl => AbsoluteUrl is not null;
    /// <summary>Czy jest cytat wyjęty z dokumentu.</summary>
    public bool HasQuote => !string.IsNullOrWhiteSpace(Quote);

    /// <summary>
    /// Nagłówek źródła: rodzaj, etykieta i - jeśli jest - dodatkowy opis.
    /// </summary>
    public string Header => Detail is { Length: > 0 }
        ? $"{KindLabel}: {Label} - {Detail}"
        : $"{KindLabel}: {Label}";

    /// <summary>Identyfikator cytowanego pliku.</summary>
    public Guid? FileId { get; }

    public ChatSourceVm(AskSourceDto dto, string serverUrl)
        : this(dto.Kind, dto.Label, dto.Detail, dto.Url, dto.Quote, dto.FileId, serverUrl) { }

    public ChatSourceVm(StoredSource stored, string serverUrl)
        : this(stored.Kind, stored.Label, stored.Detail, stored.Url, stored.Quote,
            stored.FileId, serverUrl)
    { }

    private ChatSourceVm(string kind, string label, string? detail, string? url,
        string? quote, Guid? fileId, string serverUrl)
    {
        Kind = kind;
        Label = label;
        Detail = detail;
        Quote = quote;
        FileId = fileId;
        // The URL as received is kept so that history stores the relative form and a later
        // serverUrl is applied again on restore.
        _relativeUrl = url;
        // Only http and https prefixes count as absolute; anything else is appended directly to
        // serverUrl with no separator added, so the slash must come from one of the two values.
        AbsoluteUrl = string.IsNullOrEmpty(url)
            ? null
            : url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
              || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? url
                : serverUrl + url;
    }

    /// <summary>Postać do zapisu historii rozmowy.</summary>
    public StoredSource ToStored() => new()
    {
        Kind = Kind,
        Label = Label,
        Detail = Detail,
        Url = _relativeUrl,
        Quote = Quote,
        FileId = FileId,
    };
}
