using Telrito.Application.DTOs;
using Telrito.Domain.Entities;

namespace Telrito.Desktop.ViewModels;

/// <summary>Nagłówek grupy ("Przypomnienia (2)"). Record — porównanie wartościowe
/// przy odświeżaniu listy.</summary>
public sealed record NotificationHeaderVm(string Title, int Count, bool Alert)
{
    public string Text => $"{Title} ({Count})";
}

/// <summary>Jedno powiadomienie do rzędu listy. Dane niemutowalne — odświeżanie
/// tworzy nowe obiekty z pull'a.</summary>
public sealed class NotificationVm
{
    public NotificationDto Dto { get; }

    /// <summary>Adres do przeglądarki po doklejeniu adresu serwera, gdy Dto.Url jest
    /// względny. Null gdy brak Url.</summary>
    public string? AbsoluteUrl { get; }

    public NotificationVm(NotificationDto dto, string serverUrl)
    {
        Dto = dto;
        // Only Url values without an http or https scheme get the server address prepended, for
        // example "/c/5" becomes serverUrl + "/c/5". No slash is added between them.
        AbsoluteUrl = string.IsNullOrEmpty(dto.Url) ? null
            : dto.Url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
              || dto.Url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? dto.Url
                : serverUrl + dto.Url;
    }

    public string Title => Dto.Title;
    public string Body => Dto.Body;
    public bool HasBody => !string.IsNullOrWhiteSpace(Dto.Body);
    /// <summary>Reminder, nie feedback. Źródło Kind w API: "Reminder" vs "Feedback".</summary>
    public bool IsReminder => Dto.Kind == NotificationKinds.Reminder;
    /// <summary>
    /// Any Kind other than the exact, case-sensitive "Reminder" counts as feedback.
    /// </summary>
    public bool IsFeedback => !IsReminder;
    public bool CanComplete => Dto.CanComplete;
    public bool CanSnooze => Dto.CanSnooze;
    public bool HasUrl => AbsoluteUrl is not null;

    /// <summary>"Kontrakt · dziś 09:42" albo sam czas utworzenia, gdy brak nazwy
    /// kontraktu.</summary>
    public string Meta
    {
        get
        {
            var at = Dto.CreatedAt.ToLocalTime();
            // The date is compared after the local conversion, so a UTC time just before midnight
            // can show as the previous or the next day.
            var when = at.Date == DateTime.Today ? $"dziś {at:HH:mm}"
                     : at.Date == DateTime.Today.AddDays(-1) ? $"wczoraj {at:HH:mm}"
                     : at.ToString("dd.MM HH:mm");
            return string.IsNullOrEmpty(Dto.ContractName) ? when : $"{Dto.ContractName} · {when}";
        }
    }

    /// <summary>"dziś 14:00" / "jutro 14:00" / "22.07 14:00" — termin przypomnienia
    /// w lokalnym czasie. Puste bez terminu.</summary>
    public string DueText
    {
        get
        {
            if (Dto.DueAt is not { } due) return "";
            var local = due.ToLocalTime();
            // Whole local calendar days, for example due three days ago gives -3 and "3 dni po
            // terminie". Days two or more ahead show only the date.
            var dayDiff = (local.Date - DateTime.Today).Days;
            var when = dayDiff switch
            {
                < -1 => $"{-dayDiff} dni po terminie",
                -1 => "wczoraj",
                0 => "dziś",
                1 => "jutro",
                _ => local.ToString("dd.MM"),
            };
            return $"{when} {local:HH:mm}";
        }
    }

    /// <summary>Termin minął względem teraz.</summary>
    public bool Overdue => Dto.DueAt is { } due && due.ToLocalTime() < DateTime.Now;

    /// <summary>Glif Segoe MDL2 — jedna wartość per <c>NotificationDto.Source</c>.</summary>
    public string Glyph => Dto.Source switch
    {
        NotificationSources.Reminder => "\uE823",       // Alarm
        NotificationSources.TaskAssigned => "\uE77B",   // Contact — przydzielenie do zadania
        NotificationSources.TaskClosed => "\uE73E",     // CheckMark
        NotificationSources.MailReply => "\uE715",      // Reply
        _ => "\uE946",                // Info — fallback
    };
}
