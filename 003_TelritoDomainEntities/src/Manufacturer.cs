namespace Telrito.Domain.Entities;

/// <summary>
/// Kanoniczny producent. Tabela ROSNIE WRAZ Z UŻYCIEM — wpis powstaje automatycznie
/// przy dodaniu materiału do bazy, a nigdy z wcześniej otagowanej listy.
/// Dedupe aliasów ("AGA Poland Sp. z o.o." _ "AGA POLAND" _ "AGA")
/// odbywa uzgodnienie jako osobny, wsadowy etap (kanon: uzgodnienie-nazw.md).
/// </summary>
public class Manufacturer
{
    /// <summary>
    /// NormalizedName, not Name, is the unique column, so two producers may share a display name
    /// only if they normalize differently.
    /// </summary>
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;

    /// <summary>Wersja znormalizowana; unikalna. Reguły normalizacji z pliku kanonu.</summary>
    public string NormalizedName { get; set; } = string.Empty;

    /// <summary>Warianty pisowni znane uzgodnieniu, odseparowane średnikiem.</summary>
    public string? Aliases { get; set; }

    /// <summary>
    /// Country and the URLs are optional and stay null for producers created automatically from a
    /// material.
    /// </summary>
    public string? Country { get; set; }
    public string? Website { get; set; }
    public string? DocsUrl { get; set; }

    /// <summary>
    /// This is a UTC default set when the object is constructed; a row loaded from storage
    /// overwrites it.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
