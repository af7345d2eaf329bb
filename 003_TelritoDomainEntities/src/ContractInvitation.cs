namespace Telrito.Domain.Entities;

public class ContractInvitation
{
    /// <summary>
    /// Email is compared as stored; any normalization has to happen before the value is saved.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public string Email { get; set; } = string.Empty;

    /// <summary>"Czlonek" | "Uzytkownik" (Uzytkownik to historyczna rola, od zaproszenia).</summary>
    public string Role { get; set; } = "Uzytkownik";
    public Guid InvitedByUserId { get; set; }
    /// <summary>
    /// LastSentAt stays null until the first send and is updated on each resend.
    /// </summary>
    public DateTime? LastSentAt { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>Reveal - zaproszeni dostają to znaczeniem, dopiero gdy wejdą do Budowy.</summary>
    public DateTime? AcceptedAt { get; set; }
    /// <summary>
    /// AcceptedAt and AcceptedByUserId are set together; both null means the invitation is still
    /// pending.
    /// </summary>
    public Guid? AcceptedByUserId { get; set; }

    public Contract Contract { get; set; } = null!;
}
