/*
 * Lists the four amendment statuses as strings. IsValid rejects anything else, while Label shows
 * "-" for unknown or null input instead of throwing.
 */
namespace Telrito.Domain.Entities;

public static class AmendmentStatus
{
    public const string Szkic = "Szkic";
    public const string DoPodpisu = "DoPodpisu";
    public const string Obowiazuje = "Obowiazuje";
    public const string Odrzucony = "Odrzucony";

    public static bool IsValid(string? s) => s is Szkic or DoPodpisu or Obowiazuje or Odrzucony;
    public static string Label(string? s) => s switch
    {
        Szkic => "szkic",
        DoPodpisu => "do podpisu",
        Obowiazuje => "obowiązuje",
        Odrzucony => "odrzucony",
        _ => "-"
    };
}
