/*
 * Lists six document party roles as string constants with Polish display labels. IsValid accepts
 * only an exact Labels key, and Label maps null or unknown roles to the label of Inny.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Role stron dokumentu.
/// </summary>
public static class DocPartyRoles
{
    public const string Zleceniodawca = "Zleceniodawca";
    public const string Podwykonawca = "Podwykonawca";
    public const string Dostawca = "Dostawca";
    public const string Inwestor = "Inwestor";
    public const string Nadzor = "Nadzor";
    public const string Inny = "Inny";

    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Zleceniodawca] = "zleceniodawca (GW)",
        [Podwykonawca] = "podwykonawca",
        [Dostawca] = "dostawca",
        [Inwestor] = "inwestor",
        [Nadzor] = "nadzór",
        [Inny] = "inna strona",
    };

    /// <summary>
    /// Label("Nadzor") gives "nadzór", while Label("nadzor") gives "inna strona" because the keys
    /// are case-sensitive.
    /// </summary>
    public static string Label(string? role) =>
        role is not null && Labels.TryGetValue(role, out var v) ? v : Labels[Inny];

    public static bool IsValid(string? role) => role is not null && Labels.ContainsKey(role);
}
