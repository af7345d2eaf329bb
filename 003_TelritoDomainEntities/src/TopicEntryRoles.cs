/*
 * Lists eight roles a message can have in a topic thread, with Polish labels. It also marks which
 * roles may be classified and validates and labels roles by exact key.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Role wiadomości we wpisach wątku tematu.
/// </summary>
public static class TopicEntryRoles
{
    public const string Zgloszenie = "Zgloszenie";
    public const string OdpowiedzStrony = "OdpowiedzStrony";
    public const string Ponaglenie = "Ponaglenie";
    public const string Pismo = "Pismo";
    public const string Raport = "Raport";
    public const string Paczka = "Paczka";
    public const string Rozsylka = "Rozsylka";
    public const string Inne = "Inne";

    /// <summary>
    /// Five roles are classifiable. Raport, Paczka and Rozsylka are not, and any unknown or
    /// differently cased string also returns false.
    /// </summary>
    public static bool IsClassifiable(string role) =>
        role == Zgloszenie || role == OdpowiedzStrony || role == Ponaglenie || role == Pismo || role == Inne;

    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Zgloszenie] = "zgłoszenie",
        [OdpowiedzStrony] = "odpowiedź strony",
        [Ponaglenie] = "ponaglenie",
        [Pismo] = "pismo",
        [Raport] = "raport",
        [Paczka] = "paczka dowodów",
        [Rozsylka] = "rozsyłka",
        [Inne] = "inne",
    };

    public static bool IsValid(string? role) => role is not null && Labels.ContainsKey(role);

    /// <summary>
    /// Null or unknown roles show as "inne". For example, "Raport " with a trailing space is not a
    /// key and gets that fallback.
    /// </summary>
    public static string Label(string? role) =>
        role is not null && Labels.TryGetValue(role, out var v) ? v : Labels[Inne];
}
