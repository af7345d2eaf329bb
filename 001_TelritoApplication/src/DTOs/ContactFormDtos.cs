using System.Net.Mail;

namespace Telrito.Application.DTOs;

/// <summary>
/// Zgłoszenie z formularza kontaktowego.
/// </summary>
public class ContactFormSubmission
{
    public string? Name { get; set; }
    public string? Company { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    /// <summary>
    /// Krótki opis sprawy.
    /// </summary>
    public string? Description { get; set; }
    /// <summary>Akceptacja polityki prywatności.</summary>
    public bool ConsentPrivacy { get; set; }
    /// <summary>Zgoda marketingowa.</summary>
    public bool ConsentMarketing { get; set; }
    /// <summary>Pole-miodówka na boty.</summary>
    public string? Honeypot { get; set; }
    /// <summary>Czas otwarcia formularza jako znacznik Unix.</summary>
    public string? OpenedAtUnix { get; set; }
    /// <summary>Strona źródłowa zgłoszenia.</summary>
    public string? Site { get; set; }
    public string? Subject { get; set; }
    /// <summary>IP żądania.</summary>
    public string? ClientIp { get; set; }
    public string Language { get; set; } = "pl";
    /// <summary>Strona, z której wysłano formularz.</summary>
    public string? PageUrl { get; set; }
    /// <summary>Identyfikacja przeglądarki.</summary>
    public string? UserAgent { get; set; }
    /// <summary>Załączniki zgłoszenia.</summary>
    public List<ContactFormAttachment> Attachments { get; set; } = new();
}

/// <summary>Jeden załącznik formularza kontaktowego w postaci strumieniowej.</summary>
public class ContactFormAttachment
{
    public string FileName { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to Stream.Null rather than null, so an attachment with no content still reads as an
    /// empty stream.
    /// </summary>
    public Stream Content { get; set; } = Stream.Null;
    /// <summary>
    /// Length is set on its own and is not read from Content, so it may differ from the actual
    /// stream size.
    /// </summary>
    public long Length { get; set; }
}

/// <summary>Wynik wysyłki formularza kontaktowego.</summary>
public class ContactFormResult
{
    public bool Ok { get; set; }
    /// <summary>
    /// Status holds an HTTP-style code; the factories below set it to 400 (or a given value) or
    /// 500, and Failed also supplies a copy key for the message shown.
    /// </summary>
    public int Status { get; set; } = 200;
    public string? Error { get; set; }
    public string? Message { get; set; }
    public string? CopyKey { get; set; }          // LP:form:thanks / disabled / error.generic i pochodne
    public bool MailSent { get; set; }            // zgłoszenie dotarło do serwisu
    public bool ConfirmationSent { get; set; }    // potwierdzenie dla użytkownika
    /// <summary>Zgłoszenie porzucone jako pochodzące od bota.</summary>
    public bool DroppedAsBot { get; set; }

    public static ContactFormResult Rejected(string error, int status = 400)
        => new() { Ok = false, Status = status, Error = error };

    public static ContactFormResult Failed(string error, string copyKey)
        => new() { Ok = false, Status = 500, Error = error, CopyKey = copyKey };
}
