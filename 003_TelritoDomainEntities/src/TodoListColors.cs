using System.Collections.Generic;

namespace Telrito.Domain.Entities;

// Paleta list: w bazie trzymamy wyłącznie klucz z palety, nie heks.
// Nieznany klucz daje kolor domyślny.
public static class TodoListColors
{
    public const string Default = "granat";

    public static readonly IReadOnlyDictionary<string, string> All =
        new Dictionary<string, string>
        {
            ["granat"]   = "#1f4e79",
            ["zielen"]   = "#2f7a4d",
            ["bursztyn"] = "#b45309",
            ["czerwien"] = "#a4262c",
            ["fiolet"]   = "#6b46c1",
            ["szary"]    = "#54606d"
        };

    /// <summary>
    /// Case-sensitive lookup, so "Granat" falls back to the default.
    /// </summary>
    public static string Normalize(string? color) =>
        color != null && All.ContainsKey(color) ? color : Default;

    /// <summary>
    /// Cannot throw as long as Default stays a key of All, since Normalize returns only keys of
    /// All.
    /// </summary>
    public static string Hex(string? color) => All[Normalize(color)];
}
