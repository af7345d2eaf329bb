/*
 * Pairs five meeting-party codes with Polish labels such as "z generalnym wykonawcą" for GW.
 * IsValid accepts only exact Labels keys, and Label returns the label, the unknown code unchanged,
 * or an empty string for null.
 */
namespace Telrito.Domain.Entities;

/// <summary>Strony spotkania — kod stabilny, etykieta polska.</summary>
public static class MeetingPartyRoles
{
    public const string GW = "GW";
    public const string PW = "PW";
    public const string Inwestor = "Inwestor";
    public const string Nadzor = "Nadzor";
    public const string Wewnetrzna = "Wewnetrzna";

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>
        {
            [GW] = "z generalnym wykonawcą",
            [PW] = "z podwykonawcami",
            [Inwestor] = "z inwestorem",
            [Nadzor] = "z nadzorem",
            [Wewnetrzna] = "wewnętrzna"
        };

    public static bool IsValid(string? role) => role is not null && Labels.ContainsKey(role);
    public static string Label(string? role) => role is not null && Labels.TryGetValue(role, out var l) ? l : role ?? string.Empty;
}
