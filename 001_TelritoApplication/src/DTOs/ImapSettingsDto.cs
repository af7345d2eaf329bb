/*
 * Mailbox polling settings in one flat object: connection and credentials, polling interval, daily
 * limits, quarantine retention, size cap and sender-trust options.
 */
namespace Telrito.Application.DTOs;

public class ImapSettingsDto
{
    public string Host { get; set; } = string.Empty;
    public int Port { get; set; }
    public bool UseSsl { get; set; }
    public string? UserName { get; set; }
    public string? Password { get; set; }
    public bool Enabled { get; set; }
    public int PollSeconds { get; set; }
    public DateTime? LastPollAt { get; set; }
    public bool AssistantEnabled { get; set; }
    public int DailyMessageLimit { get; set; }
    public int DailyReplyLimit { get; set; }
    public int QuarantineRetentionDays { get; set; }
    public int MaxMessageSizeMb { get; set; }
    /// <summary>
    /// Defaults to true, unlike the other flags, which default to false.
    /// </summary>
    public bool RequireSenderAuthentication { get; set; } = true;
    public bool TrustDomainsWithoutAuth { get; set; }
    public string? TrustedSenderDomains { get; set; }
}
