namespace Telrito.Domain.Entities;

/// <summary>
/// Wiadomość modułu poczty - nie ma osobnych Inbox/Sent;
/// kierunek niesie `Direction`.
/// </summary>
public class MailMessage
{
    /// <summary>
    /// Id is Guid.Empty until assigned.
    /// </summary>
    public Guid Id { get; set; }
    /// <summary>Null dla wiadomości odrzuconych przed wyborem wątku.</summary>
    public Guid? ThreadId { get; set; }
    public MailThread? Thread { get; set; }
    /// <summary>
    /// Nullable like ThreadId, because a message rejected with NoContract or AmbiguousContract has
    /// no contract resolved.
    /// </summary>
    public Guid? ContractId { get; set; }
    /// <summary>In (odbiór) | Out (wysyłka z modułu).</summary>
    public string Direction { get; set; } = "In";
    public Guid? SenderUserId { get; set; }
    public string? MessageId { get; set; }       // Message-ID nagłówka
    public string? InReplyTo { get; set; }
    public string? ReferencesJson { get; set; }  // ["<id>", "<id>"]
    public string FromEmail { get; set; } = string.Empty;
    public string? FromName { get; set; }
    public string? ToJson { get; set; }          // [{"email","name"}]
    public string? CcJson { get; set; }          // ten sam kształt
    /// <summary>
    /// This is the raw subject. MailThread.Subject holds the form without prefixes, so the two are
    /// not directly comparable.
    /// </summary>
    public string Subject { get; set; } = string.Empty; // surowy, ze wszystkimi Re:/Fwd:
    public string? BodyText { get; set; }        // warstwa własna
    public string? QuotedText { get; set; }      // warstwa zacytowania
    public string? FullText { get; set; }        // treść całości z zachowaną
    // hierarchią poziomów cytowania.
    public bool LayersResolved { get; set; }
    /// <summary>
    /// Defaults to creation time in UTC for both directions. SentAt is separate and nullable.
    /// </summary>
    public DateTime ReceivedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Stays "Unknown" until a SPF/DKIM/DMARC result is written.
    /// </summary>
    public string AuthResult { get; set; } = "Unknown";      // SPF/DKIM/DMARC
    public string Status { get; set; } = "Received";         // Received | QuarantinedUnknownSender | Rejected*
    public bool AwaitingInstruction { get; set; }
    public string? ControlKind { get; set; }     // welcome_how_to_use
    public string? RawStoragePath { get; set; }  // składowana kopia wiadomości wejściowej
    public Guid? RenderedFileId { get; set; }    // read-only render .eml
    /// <summary>
    /// Pismo modułu pism powiązane z wiadomością; na razie bez FK.
    /// </summary>
    public Guid? LetterId { get; set; }
    public DateTime? SentAt { get; set; }
    public string? AuthHeader { get; set; }
    /// <summary>
    /// Holds a MailRejectReasons key. MailRejectReasons.Label maps a null or unknown value to
    /// "Nieznany powód".
    /// </summary>
    public string? RejectReason { get; set; }    // MailRejectReasons
    public string? TriageJson { get; set; }
    /// <summary>Tokeny akcji wystawione na wiadomość: id + hash, nigdy
    /// surowy token.</summary>
    public string? ActionsJson { get; set; }
    public string? Error { get; set; }
    /// <summary>
    /// Wiadomość z zewnętrznej skrzynki.
    /// </summary>
    public bool ExternalParty { get; set; }

    public List<MailAttachment> Attachments { get; set; } = new();
}
