/*
 * Declares the administration contract: reading users, activity logs and AI queue state, saving
 * user access, managing folder templates and the meeting-note queue, and reading, saving and
 * testing settings for AI, SMTP, REGON, IMAP and Brave Search. Most write and test operations
 * return OpResult, while reads return DTOs. EmailModules holds a single module name constant.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>Zarządzanie użytkownikami i ustawieniami systemu.</summary>
public interface IAdminService
{
    // --- Użytkownicy i logi ----------------------------------------------------
    Task<List<AdminUserDto>> GetUsersAsync(CancellationToken ct = default);
    /// <summary>
    /// take defaults to 200 entries when the caller omits it.
    /// </summary>
    Task<List<ActivityLogDto>> GetLogsAsync(int take = 200, CancellationToken ct = default);

    // Postęp zadań AI.
    Task<AiQueueStatsDto> GetAiQueueStatsAsync(CancellationToken ct = default);


    // Dostępy użytkownika.
    Task<OpResult> SaveUserAccessAsync(Guid userId, SaveUserAccessRequest request, CancellationToken ct = default);

    // Szablony folderów projektów.
    Task<List<FolderTemplateDto>> GetFolderTemplatesAsync(CancellationToken ct = default);
    Task<OpResult> SaveFolderTemplateAsync(Guid id, SaveFolderTemplateRequest request, CancellationToken ct = default);
    /// <summary>
    /// Templates are reset by id through a separate call rather than through
    /// SaveFolderTemplateAsync.
    /// </summary>
    Task<OpResult> ResetFolderTemplateAsync(Guid id, CancellationToken ct = default);

    // --- Ustawienia AI --------------------------------------------------------
    Task<AiSettingsDto> GetAiSettingsAsync(CancellationToken ct = default);
    /// <summary>
    /// AI and REGON saves take an updatedBy string, while the SMTP, IMAP and Brave saves do not.
    /// </summary>
    Task<OpResult> SaveAiSettingsAsync(AiSettingsDto dto, string updatedBy, CancellationToken ct = default);
    /// <summary>Kolejka analizy notatek ze spotkań.</summary>
    Task<List<MeetingQueueRowDto>> GetMeetingQueueAsync(CancellationToken ct = default);
    /// <summary>
    /// action is a free string, so accepted values are not constrained by this signature.
    /// </summary>
    Task<OpResult> MeetingQueueActionAsync(Guid noteId, string action, CancellationToken ct = default);

    Task<AiTestResultDto> TestAiAsync(CancellationToken ct = default);

    /// <summary>
    /// The embedding test returns a tuple of a flag and a message instead of OpResult, unlike the
    /// other tests.
    /// </summary>
    Task<(bool ok, string message)> TestEmbeddingAsync(CancellationToken ct = default);

    // --- SMTP + test wysyłki --------------------------------------------------
    Task<SmtpSettingsDto> GetSmtpSettingsAsync(CancellationToken ct = default);
    Task<OpResult> SaveSmtpSettingsAsync(SmtpSettingsDto dto, CancellationToken ct = default);
    Task<OpResult> TestSmtpAsync(string to, CancellationToken ct = default);

    // --- REGON ------------------------------------------------------------------
    Task<RegonSettingsDto> GetRegonSettingsAsync(CancellationToken ct = default);
    Task<OpResult> SaveRegonSettingsAsync(RegonSettingsDto dto, string updatedBy, CancellationToken ct = default);
    /// <summary>Test wyszukiwania po NIP.</summary>
    Task<OpResult> TestRegonAsync(string nip, CancellationToken ct = default);

    // --- IMAP -------------------------------------------------------------------
    Task<ImapSettingsDto> GetImapSettingsAsync(CancellationToken ct = default);
    Task<OpResult> SaveImapSettingsAsync(ImapSettingsDto dto, CancellationToken ct = default);
    Task<OpResult> TestImapAsync(CancellationToken ct = default);

    // --- Brave Search API -------------------------------------------------------
    Task<BraveSettingsDto> GetBraveSettingsAsync(CancellationToken ct = default);
    Task<OpResult> SaveBraveSettingsAsync(BraveSettingsDto dto, CancellationToken ct = default);
    /// <summary>Test wywołaniem Brave.</summary>
    Task<OpResult> TestBraveAsync(string query, CancellationToken ct = default);
}

/// <summary>
/// EmailModules defines a single module name, "harmonogram".
/// </summary>
public static class EmailModules
{
    public const string Harmonogram = "harmonogram";
}
