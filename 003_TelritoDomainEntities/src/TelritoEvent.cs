/*
 * Stores one timeline entry for a card: an event type, the actor (default "User") with an optional
 * user id, a short summary, an optional JSON payload and a UTC timestamp.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Oś czasu (workflow karty).
/// </summary>
public class TelritoEvent
{
    public Guid Id { get; set; }
    public Guid RequestId { get; set; }
    public string Type { get; set; } = string.Empty;
    public string Actor { get; set; } = "User";
    public Guid? UserId { get; set; }
    public string? Summary { get; set; }
    public string? PayloadJson { get; set; }
    public DateTime At { get; set; } = DateTime.UtcNow;
}
