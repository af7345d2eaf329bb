/*
 * Defines a sender identity for outgoing mail, typed Assistant or Coordinator. It can carry its
 * own SMTP settings and link to a company.
 */
namespace Telrito.Domain.Entities;

public class MailIdentity
{
    /// <summary>
    /// Id has no generated default, so it is Guid.Empty until a caller sets it.
    /// </summary>
    public Guid Id { get; set; }
    public string Type { get; set; } = "Assistant"; // Assistant | Coordinator
    public string FromEmail { get; set; } = string.Empty;
    public string FromName { get; set; } = string.Empty;
    public Guid? CompanyId { get; set; }
    public string? ReplyDomain { get; set; }
    public string? SmtpHost { get; set; }
    public int? SmtpPort { get; set; }
    public string? SmtpUser { get; set; }
    public string? SmtpPassword { get; set; }
    public bool Verified { get; set; }
    public bool IsDefault { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
