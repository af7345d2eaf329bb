using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Raport tygodniowy i wysyłka. Raport to zapis stanu tygodnia
/// (payload JSON w ScheduleReport) — z niego powstają podgląd, e-mail, PDF
/// i stronowana odpowiedź XLSX, zawsze identyczne. Wysyłka przez SmtpSender
/// z OAuth; bez skonfigurowanej poczty wysyłka zwraca błąd.
/// </summary>
public interface IScheduleReportService
{
    /// <summary>Raport bieżącego tygodnia do podglądu (niczego nie zapisuje).</summary>
    Task<ScheduleReportPreviewDto> PreviewAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);

    /// <summary>Wysyłka wybranych sekcji (HTML+PDF+XLSX) do adresatów; ScheduleReport.Sent.</summary>
    Task<OpResult> SendAsync(Guid userId, Guid contractId, Guid scheduleId, ScheduleReportSendRequest request, CancellationToken ct = default);

    /// <summary>Eksport XLSX bieżącego tygodnia.</summary>
    Task<(byte[] File, string FileName)?> ExportWeekAsync(Guid userId, Guid contractId, Guid scheduleId, CancellationToken ct = default);

    /// <summary>„Wyślij teraz”: ręczna wysyłka raportu BEZPOŚREDNIO do
    /// zdefiniowanych w Ustawieniach → Wysyłka (wysyłkę ma administrator,
    /// bez wyboru odbiorcy i bez weryfikacji prezesa).</summary>
    Task<OpResult> SendToAdminNowAsync(Guid userId, Guid contractId, CancellationToken ct = default);
}
