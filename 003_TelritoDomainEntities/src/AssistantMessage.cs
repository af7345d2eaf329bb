namespace Telrito.Domain.Entities;

/// <summary>
/// Wiadomość w czacie asystenta projektu. Osobna tabela,
/// nie ActivityLog — czat to dialog, nie ślad audytowy.
/// </summary>
public class AssistantMessage
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    /// <summary>
    /// Unlike ActivityLog, every message needs both a contract and a user.
    /// </summary>
    public Guid UserId { get; set; }

    /// <summary>"user" albo "assistant".</summary>
    public string Role { get; set; } = "user";
    public string Content { get; set; } = string.Empty;

    /// <summary>Akcje proponowane przez asystenta, JSON, opcjonalne.</summary>
    public string? ActionsJson { get; set; }

    /// <summary>
    /// An optional link to the material card the message is about.
    /// </summary>
    public Guid? RequestId { get; set; }

    /// <summary>
    /// Stored in UTC.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
