using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Formularz kontaktowy.
/// </summary>
public interface IContactFormService
{
    /// <summary>Domyślny adres odbiorcy.</summary>
    string Recipient { get; }

    /// <summary>Odbiorca dla serwisu źródłowego.</summary>
    string RecipientFor(string site);

    /// <summary>Wysyła zgłoszenie z formularza.</summary>
    Task<ContactFormResult> SubmitAsync(ContactFormSubmission submission, CancellationToken ct = default);
}
