namespace Telrito.Domain.Entities;

/// <summary>
/// Adres e-mail uprawniony do wysyłania poczty do wątków tego kontraktu.
/// Konto użytkownika żyje w firmie, nie w kontrakcie - stąd jawna lista
/// adresów per kontrakt.
/// </summary>
public class ContractMailSender
{
    /// <summary>
    /// Id is Guid.Empty until assigned.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Contract? Contract { get; set; }
    public Guid UserId { get; set; }
    public User? User { get; set; }
    public string Email { get; set; } = string.Empty;
    /// <summary>Opcjonalna nazwa własna adresu w widoku.</summary>
    public string? Label { get; set; }
    /// <summary>Operator | Member.</summary>
    public string Source { get; set; } = "Member";
    /// <summary>
    /// Accepts needs both this and Confirmed. Deactivating stops intake but keeps the confirmation.
    /// </summary>
    public bool IsActive { get; set; } = true;
    /// <summary>
    /// Adres potwierdzony; niepotwierdzony czeka
    /// na kod wysłany na proponowany adres.
    /// </summary>
    public bool Confirmed { get; set; }
    /// <summary>Hash kodu potwierdzenia, nie plain text.</summary>
    public string? ConfirmationCode { get; set; }
    public DateTime? ConfirmationExpiresAt { get; set; }
    public DateTime? ConfirmationSentAt { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public Guid? AddedByUserId { get; set; }

    /// <summary>Strona przyjmuje pocztę od tego adresu.</summary>
    public bool Accepts => IsActive && Confirmed;
}
