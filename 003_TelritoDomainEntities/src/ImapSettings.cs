/*
 * Holds a single row of settings for polling an IMAP mailbox for the assistant. It covers
 * connection, polling interval, daily limits, size caps, attachment packing thresholds and the
 * trust policy for incoming senders. Every new instance takes SingletonId as its key, so all
 * instances refer to the same row.
 */
namespace Telrito.Domain.Entities;

// Ustawienia skrzynki przychodzącej (IMAP) asystenta. Singleton.
public class ImapSettings
{
    // Jeden stały klucz: tabela przechowuje co najwyżej jeden wiersz.
    public static readonly Guid SingletonId = Guid.Parse("00000000-0000-0000-0000-0000000000b2");

    public Guid Id { get; set; } = SingletonId;
    public string Host { get; set; } = string.Empty;
    /// <summary>
    /// 993 with UseSsl true is the standard implicit-TLS IMAP setup; the port and the flag are set
    /// independently.
    /// </summary>
    public int Port { get; set; } = 993;
    public bool UseSsl { get; set; } = true;
    public string? UserName { get; set; }
    public string? Password { get; set; }
    public string Folder { get; set; } = "INBOX";
    public bool Enabled { get; set; }
    public bool AssistantEnabled { get; set; }
    /// <summary>
    /// PollSeconds is in seconds, 120 by default; LastPollAt is null on a new row.
    /// </summary>
    public int PollSeconds { get; set; } = 120;
    public DateTime? LastPollAt { get; set; }

    // Limit dzienny przyjętych wiadomości.
    public int DailyMessageLimit { get; set; } = 50;
    public int DailyReplyLimit { get; set; } = 20;
    public int DailyScheduleReplyLimit { get; set; } = 60;
    public int QuarantineRetentionDays { get; set; } = 30;
    public int MaxMessageSizeMb { get; set; } = 25;

    // Polityka bezpieczeństwa poczty przychodzącej.
    public bool RequireSenderAuthentication { get; set; } = true;
    /// <summary>
    /// Domains are held in one comma-separated string, not a list, so readers have to split it and
    /// trim the space after each comma.
    /// </summary>
    public string TrustedSenderDomains { get; set; } = "mail-one.example, mail-two.example, partner.example";
    public bool TrustDomainsWithoutAuth { get; set; }

    /// <summary>
    /// Thresholds are counts of files or sizes in megabytes; the sizes in this class are megabytes,
    /// not bytes.
    /// </summary>
    public int PackZipThresholdFiles { get; set; } = 10;
    public int PackZipThresholdMb { get; set; } = 10;
    public int PackMaxMailMb { get; set; } = 20;

    public int DispatchMaxRecipients { get; set; } = 20;

    public int CollectMaxTopics { get; set; } = 20;

    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}
