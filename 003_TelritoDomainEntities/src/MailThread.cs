namespace Telrito.Domain.Entities;

/// <summary>
/// Wątek poczty modułu - tor korespondencji, na który wskazuje token w
/// adresie. Powstaje przy pierwszej wiadomości; wycofanie adresu zamyka go
/// datą wycofania w MailAlias (wiadomości pozostają, wycofanie tylko
/// odcina wejście).
/// </summary>
public class MailThread
{
    /// <summary>
    /// Id is Guid.Empty until assigned.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Contract? Contract { get; set; }
    /// <summary>Uczestnik z konta właściciela wątku (wysyłka, podpis).</summary>
    public Guid UserId { get; set; }
    public string Subject { get; set; } = string.Empty;   // bez prefiksów Re:/Fwd:
    /// <summary>
    /// The link to MailAlias is by token string, not by foreign key, so the two tokens must stay
    /// identical.
    /// </summary>
    public string AliasToken { get; set; } = string.Empty; // ten sam token co na MailAlias
    /// <summary>Open | Closed.</summary>
    public string Status { get; set; } = "Open";
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime LastActivityAt { get; set; } = DateTime.UtcNow;
    /// <summary>Licznik wiadomości wątku - liczony przy zapisie (listy wątków
    /// bez podzapytań).</summary>
    public int MessageCount { get; set; }

    /// <summary>
    /// MessageCount is stored separately, so it must be updated whenever a message is added. This
    /// list's Count only reflects the messages that were loaded.
    /// </summary>
    public List<MailMessage> Messages { get; set; } = new();
}
