/*
 * Holds the user inbox entry, the allowed inbox kinds and panel client types, and per-client
 * presence records. UserNotification and UserClientPresence both belong to a User through UserId
 * and a non-null navigation. The static classes supply the string codes that the Kind and Client
 * fields default to, and the IsValid checks for those codes.
 */
namespace Telrito.Domain.Entities;

/// <summary>Pozycja skrzynki użytkownika (przypomnienia i informacje zwrotne).</summary>
public class UserNotification
{
    public Guid Id { get; set; } = Guid.NewGuid();

    public Guid UserId { get; set; }
    public User User { get; set; } = null!;

    /// <summary>
    /// New entries default to Feedback with Source "assistant"; Reminder is the only other kind
    /// that NotificationKinds accepts.
    /// </summary>
    public string Kind { get; set; } = NotificationKinds.Feedback;
    public string Source { get; set; } = "assistant";
    public Guid? ContractId { get; set; }
    public string? ContractName { get; set; }
    public string Title { get; set; } = string.Empty;
    public string? Body { get; set; }
    public string? Url { get; set; }
    public Guid? ReminderId { get; set; }
    public DateTime? DueAtUtc { get; set; }
    public string? SourceKey { get; set; }
    /// <summary>
    /// CreatedAt is stamped with UTC time when the object is constructed.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? DeliveredAt { get; set; }
    public string? DeliveredTo { get; set; }
    /// <summary>null = pozycja nadal otwarta w skrzynce.</summary>
    public DateTime? DismissedAt { get; set; }
    public bool MailPending { get; set; }
    public DateTime? MailSentAt { get; set; }

    public bool IsOpen => DismissedAt == null;
}

/// <summary>Rodzaje pozycji skrzynki użytkownika.</summary>
public static class NotificationKinds
{
    public const string Reminder = "Reminder";
    public const string Feedback = "Feedback";

    /// <summary>
    /// Exact, case-sensitive comparison, so "reminder", an empty string or null is rejected.
    /// </summary>
    public static bool IsValid(string kind) => kind == Reminder || kind == Feedback;
}

/// <summary>Rodzaj klienta panelu.</summary>
public static class NotificationClients
{
    public const string Desktop = "desktop";
    public const string Mobile = "mobile";

    public static bool IsValid(string client) => client == Desktop || client == Mobile;
}

/// <summary>Obecność użytkownika per klient (desktop / mobile): pierwszy i ostatni heartbeat.</summary>
public class UserClientPresence
{
    public Guid Id { get; set; } = Guid.NewGuid();

    public Guid UserId { get; set; }
    public User User { get; set; } = null!;

    public string Client { get; set; } = NotificationClients.Desktop;
    /// <summary>
    /// FirstSeenAt and LastSeenAt are each initialised from DateTime.UtcNow at construction, so a
    /// fresh record starts with both at nearly the same instant.
    /// </summary>
    public DateTime FirstSeenAt { get; set; } = DateTime.UtcNow;
    /// <summary>Ostatni heartbeat.</summary>
    public DateTime LastSeenAt { get; set; } = DateTime.UtcNow;
    public string? DeviceName { get; set; }
    public string? AppVersion { get; set; }
}
