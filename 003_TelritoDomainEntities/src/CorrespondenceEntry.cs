namespace Telrito.Domain.Entities;

/// <summary>
/// Wpis korespondencji: wiązka wiadomości (e-mail) lub pismo.
/// </summary>
public class CorrespondenceEntry
{
    /// <summary>
    /// The id is generated on construction, unlike the other entities, so a new entry can be linked
    /// before it is saved.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;

    /// <summary>"Wiadomosc" | "Pismo"</summary>
    public string Rank { get; set; } = "Wiadomosc";

    /// <summary>"In" | "Out"</summary>
    public string Direction { get; set; } = "In";

    /// <summary>
    /// OccurredOn is the date-only fallback used for ordering when OccurredAt is null.
    /// </summary>
    public DateOnly OccurredOn { get; set; }

    /// <summary>
    /// Z "Wysłane" (gdy znany) AlbO z daty/czasu e-maila. Sortuje to naj.
    /// null = stary wpis sprzed etapu 1, fallback NA OccurredOn).
    /// </summary>
    public DateTime? OccurredAt { get; set; }
    public string? PartyName { get; set; }   // "Inspektor" / "Projektant" - wyprowadzone z From w etapie 2
    public string? PartyRole { get; set; }   // rola w swojej firmie (np. specjalizacja: sanitarne/elektryczne/konstrukcyjne)
    public Guid? PartyCompanyId { get; set; }   // firma podmiotu (wiele firm tej samej branży)
    public string? PersonName { get; set; }  // podpis stopki - opcjonalnie
    /// <summary>
    /// These JSON columns default to "[]" rather than null, so parsers can assume an array.
    /// </summary>
    public string ToJson { get; set; } = "[]";
    public string CcJson { get; set; } = "[]";
    public string Subject { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public string KeyPointsJson { get; set; } = "[]";

    // Analiza: Pending | Ready | Failed
    public string AnalysisStatus { get; set; } = "Pending";

    // Pochodzenie Od/Do z autorytetu lub dowodow.
    public string? FromName { get; set; }
    /// <summary>
    /// FromEmail and the other From fields stay null until parties are resolved; PartiesSource
    /// records which source supplied them.
    /// </summary>
    public string? FromEmail { get; set; }
    public string? FromCompany { get; set; }
    public string? PartiesSource { get; set; }   // Email | Attachment:<id> | Manual

    // Fragment właścicielski. Cytat pytania,
    // na który odpowiada pismo, i z jakiego e-maila pochodzi.
    /// <summary>Kolejny segment e-maila nadany po odpowiedzi (0,3,6,...),
    /// NULL = wpis ręczny (zestaw stały z definicji).</summary>
    public int? RecordedPart { get; set; }
    /// <summary>
    /// ContextNote holds the quoted question this entry answers.
    /// </summary>
    public string? ContextNote { get; set; }

    // Zgłoszenia odpowiada odbiorca pisma - figura
    // wyprowadzona z pisma (treść nie widzi zgłoszeń). Od dostawki zależne = Historia sprawy.
    public string? ActionOwner { get; set; }     // wypełnia dopasowanie: IssueForms.Sik
    public string? ActionNote { get; set; }      // procedura po piśmie
    /// <summary>
    /// ActionDue and ResolvedAt are independent. An action that is past due but resolved is closed.
    /// </summary>
    public DateOnly? ActionDue { get; set; }
    public DateTime? ResolvedAt { get; set; }
    public Guid? ResolvedByUserId { get; set; }

    // Kolumna handlowa pisma = signature.referenceInquiry;
    // tytuł rejestru = Letter.REF_LETTER_IN (własność rejestru). Z treści nie wychodzi żaden
    // sztuczny kod.
    public string? OurRef { get; set; }
    /// <summary>
    /// OurRef and TheirRef are the two sides' reference numbers and are used for matching replies.
    /// </summary>
    public string? TheirRef { get; set; }
    public string? RegistryLabel { get; set; }

    // Matryca odpowiedzi: powiązanie wpisu z wpisem, na który odpowiada.
    // Provenance do przeglądu ręcznego.
    public Guid? InReplyToEntryId { get; set; }
    /// <summary>
    /// InReplyTo is a single-parent chain. Looser relations between entries go in
    /// CorrespondenceLink instead.
    /// </summary>
    public CorrespondenceEntry? InReplyTo { get; set; }
    public string? InReplyToSource { get; set; }      // quoted | tertium | subject
    public double? InReplyToConfidence { get; set; }  // 1.0 | 0.8 | 0.6

    /// <summary>Ujednolicenie e-maili i pism w rejestrze: e-mailowy wpis
    /// korespondencji staje się wierszem rejestru Pisma przez to połączenie
    /// (miękkie powiązanie). Null dla pozostałych wpisów; unikalny, bo jedno
    /// pismo odpowiada jednej wiadomości.</summary>
    public Guid? LetterId { get; set; }
    /// <summary>
    /// LetterId must be unique across entries; the one-to-one pairing relies on that.
    /// </summary>
    public ContractLetter? Letter { get; set; }


    /// <summary>E-mail wychodzący, z którego
    /// naniesiono sterowanie, jest wpisem rejestru (odpowiednika LetterId po
    /// nie-pismowej stronie e-maila). Null poza tym.</summary>
    public Guid? MailMessageId { get; set; }
    /// <summary>
    /// MailMessageId is set only for outgoing e-mails and plays the same role as LetterId.
    /// </summary>
    public MailMessage? MailMessage { get; set; }

    /// <summary>Wpis Korespondencji Wyjściowej
    /// wygenerowany z dostawki KD-WP (kind=kd_wp) - odpowiednik LetterId.</summary>
    public Guid? MeetingNoteId { get; set; }

    /// <summary>Załącznik e-maila wprowadzony do projektu bez
    /// utraty powiązania (miękkie powiązanie, retencja korespondencji).</summary>
    public Guid? FileId { get; set; }
    /// <summary>
    /// Clearing FileId detaches the file without deleting either record.
    /// </summary>
    public ProjectFile? File { get; set; }

    /// <summary>Wektor embeddingu wpisu zapisany jako bajty; NULL = wpis
    /// wymaga (ponownej) analizy.</summary>
    public byte[]? Embedding { get; set; }
    /// <summary>
    /// Setting Embedding to null marks the entry for re-analysis; AnalyzedAt keeps the time of the
    /// previous run.
    /// </summary>
    public DateTime? AnalyzedAt { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Both flags compare exact, case-sensitive strings; "pismo" or "out" evaluate to false.
    /// </summary>
    public bool IsLetter => Rank == "Pismo";
    public bool IsOut => Direction == "Out";
}
