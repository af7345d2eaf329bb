using System.Text.Json.Serialization;

namespace Telrito.Domain.Entities;

/// <summary>
/// Wzorzec pisma: plik (domyślnie DOCX) z żetonami do wypełnienia. Encja niesie
/// rodzaj, firmę, opcjonalne przypisanie do kontraktu oraz wykryte żetony i mapowanie.
/// </summary>
public class DocumentTemplate
{
    /// <summary>
    /// Id is generated on construction.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid CompanyId { get; set; }                    // właściciel wzorca
    public Guid? ContractId { get; set; }                  // null = wzorzec firmowy, nie przywiązany do jednej umowy

    /// <summary><see cref="DocumentTemplateKinds"/>: zlecenie/zamówienie itd.</summary>
    public string Kind { get; set; } = DocumentTemplateKinds.Zlecenie;
    /// <summary>
    /// A plain string default. It is not tied to Kind or to IsDocx.
    /// </summary>
    public string Format { get; set; } = "Docx";
    public string Name { get; set; } = string.Empty;       // nazwa wzorca, prezentowana użytkownikowi
    public string FileName { get; set; } = string.Empty;
    public string StoragePath { get; set; } = string.Empty;

    /// <summary>
    /// Starts at 1, and nothing here increments it.
    /// </summary>
    public int Version { get; set; } = 1;
    public string Source { get; set; } = "Uploaded";
    public bool IsActive { get; set; } = true;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    // --- wykryte żetony i mapowanie ---
    [JsonIgnore] public string? TokensJson { get; set; }
    /// <summary>
    /// Token and mapping JSON are left out of serialized output.
    /// </summary>
    [JsonIgnore] public string? MappingJson { get; set; }

    public string? Notes { get; set; }
    public Guid? CreatedByUserId { get; set; }
}

public static class DocumentTemplateKinds
{
    public const string UmowaPodwykonawcza = "UmowaPodwykonawcza";
    public const string Zlecenie = "Zlecenie";
    public const string ProtokolOdbioruPW = "ProtokolOdbioruPW";
    public const string ProtokolPrzerobowyPW = "ProtokolPrzerobowyPW";
    public const string ProtokolGW = "ProtokolGW";
    public const string Aneks = "Aneks";

    /// <summary>
    /// IsValid checks this list, so a new kind must be added here and to Label. IsDocx does not use
    /// it: any kind but ProtokolGW, including null or unknown, counts as DOCX.
    /// </summary>
    public static readonly string[] All =
    [
        UmowaPodwykonawcza, Zlecenie, ProtokolOdbioruPW, ProtokolPrzerobowyPW, ProtokolGW, Aneks,
    ];

    /// <summary>
    /// Case-sensitive ordinal match, so "zlecenie" is invalid.
    /// </summary>
    public static bool IsValid(string? k) => k is not null && All.Contains(k);

    /// <summary>
    /// An unknown kind is shown as its raw value, and null as "-".
    /// </summary>
    public static string Label(string? k) => k switch
    {
        UmowaPodwykonawcza => "Umowa podwykonawcza",
        Zlecenie => "Zlecenie / zamówienie",
        ProtokolOdbioruPW => "Protokół odbioru (podwykonawca)",
        ProtokolPrzerobowyPW => "Protokół przerobowy (podwykonawca)",
        ProtokolGW => "Protokół odbioru robót (GW)",
        Aneks => "Aneks",
        _ => k ?? "-",
    };

    /// <summary>Rodzaje składane w DOCX; protokół GW do nich nie należy.</summary>
    public static bool IsDocx(string? k) => k != ProtokolGW;
}
