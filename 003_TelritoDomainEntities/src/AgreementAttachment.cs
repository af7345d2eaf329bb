namespace Telrito.Domain.Entities;

/// <summary>
/// Wydzielony pojedynczy załącznik umowy - osobny rekord z własnym oznaczeniem,
/// tytułem oraz rodzajem.
/// </summary>
public class AgreementAttachment
{
    /// <summary>
    /// The Id is generated on construction, unlike ContractAgreement, whose Id defaults to
    /// Guid.Empty.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    /// <summary>Z której umowy pochodzi załącznik.</summary>
    public Guid AgreementId { get; set; }
    public ContractAgreement Agreement { get; set; } = null!;
    /// <summary>Denormalizacja - ułatwia zapytania per umowa bez join.</summary>
    public Guid ContractId { get; set; }
    /// <summary>Numer załącznika (1, 2, 3, ...). <see cref="Suffix"/> trzyma oznaczenie
    /// literowe, gdy załącznik lub jego część powstała w aneksie (1a, 2b, ...).</summary>
    public int Number { get; set; }
    /// <summary>
    /// Title and Kind start as null despite non-nullable types; they must be set before the record
    /// is saved.
    /// </summary>
    public string Title { get; set; } = null!;
    /// <summary>Skąd wzięła się zawartość załącznika - osobny zakres
    /// stron umowy lub plik (patrz <see cref="AgreementAttachmentSources"/>).</summary>
    public string ContentSource { get; set; } = AgreementAttachmentSources.Contract;
    /// <summary>Źródłowy plik załącznika.</summary>
    public Guid? SourceFileId { get; set; }
    public ProjectFile? SourceFile { get; set; }
    public string Kind { get; set; } = null!;
    public string? Description { get; set; }
    /// <summary>Oznaczenie literowe: "" (załącznik Nr 3 wprost) albo "a"/"b"/... gdy
    /// załącznik lub jego część powstała w aneksie (1a, 1b, 2, 3a, ...).</summary>
    public string Suffix { get; set; } = string.Empty;
    /// <summary>
    /// IsForm is kept apart from FormScore, so the flag need not follow from the score.
    /// </summary>
    public bool IsForm { get; set; }
    /// <summary>Wynik rozróżnienia formularza - do wglądu w UI.</summary>
    public double FormScore { get; set; }
    /// <summary>True, gdy załącznik jest tylko wymieniony w spisie (w umowie nie ma do niego
    /// treści) albo to skan bez warstwy tekstowej - do uzupełnienia w edytorze.</summary>
    public bool ContentMissing { get; set; }
    /// <summary>Zakres stron załącznika w dokumencie (od).</summary>
    public int? PageFrom { get; set; }
    /// <summary>
    /// Nullable because a file-sourced or content-missing attachment may have no page range inside
    /// the agreement PDF.
    /// </summary>
    public int? PageTo { get; set; }
    public int PartCount { get; set; }
    public int TextLength { get; set; }
    /// <summary>Aneks, który wprowadził załącznik; NULL = załącznik bazowy umowy.</summary>
    public Guid? AmendmentId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

public static class AttachmentKinds
{
    public const string Harmonogram = "Harmonogram";
    public const string Wykaz = "Wykaz";
    public const string Formularz = "Formularz";
    public const string Specyfikacja = "Specyfikacja";
    public const string Dokumentacja = "Dokumentacja";
    public const string Wymagania = "Wymagania";
    public const string PunktyStyku = "PunktyStyku";
    public const string Inne = "Inne";

    /// <summary>
    /// The keys of this dictionary are the valid set; adding a kind here makes IsValid accept it.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Harmonogram] = "Harmonogram",
        [Wykaz] = "Wykaz / zestawienie",
        [Formularz] = "Formularz / wzór",
        [Specyfikacja] = "Specyfikacja techniczna",
        [Dokumentacja] = "Dokumentacja projektowa",
        [Wymagania] = "Wymagania (BHP, jakość)",
        [PunktyStyku] = "Tabela punktów styku",
        [Inne] = "Inne"
    };

    public static bool IsValid(string? k) => k is not null && Labels.ContainsKey(k);
    /// <summary>
    /// Unknown or null kinds fall back to the "Inne" label rather than throwing.
    /// </summary>
    public static string Label(string? k) => k is not null && Labels.TryGetValue(k, out var l) ? l : Labels[Inne];
}

/// <summary>Skąd wzięła się zawartość załącznika.</summary>
public static class AgreementAttachmentSources
{
    /// <summary>Załącznik to osobny zakres stron wewnątrz pdf umowy (z wykazu załączników).</summary>
    public const string Contract = "Contract";
    /// <summary>Załącznik to osobne pliki źródłowe.</summary>
    public const string File = "File";
    /// <summary>
    /// Only the two known sources are accepted; null is invalid here.
    /// </summary>
    public static bool IsValid(string? s) => s is Contract or File;
}
