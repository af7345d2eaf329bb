/*
 * Request bodies for outreach. They cover creating messages for a card, drafting a reply, and
 * promoting an attachment, all as plain settable properties.
 */
namespace Telrito.Application.DTOs;

public class CreateOutreachRequest
{
    public Guid CardId { get; set; }
    public string? SupplierName { get; set; }
    public string Email { get; set; } = string.Empty;
    /// <summary>
    /// Nullable, so a request may carry only the single Email field and leave this list unset.
    /// </summary>
    public List<OutreachRecipientDto>? Recipients { get; set; }
    public List<string>? DocTypeKeys { get; set; }
}

/// <summary>Szkic odpowiedzi na wiadomość przychodzącą.</summary>
public class OutreachReplyRequest
{
    public string? Purpose { get; set; }
    public string? Notes { get; set; }
}

public class PromoteOutreachAttachmentRequest
{
    public string? DocType { get; set; }
    public Guid? ItemId { get; set; }
}
