using System.Collections.Generic;

namespace Telrito.Domain.Entities;

/// <summary>
/// Atomowy, wyszukiwalny fakt wyciągnięty z klauzuli umowy
/// (np. "odbiór końcowy: PROT-II w 30 dni od przedłożenia").
/// Pole <see cref="Verified"/> to ręczna weryfikacja człowieka.
/// </summary>
public class AgreementFact
{
    /// <summary>
    /// No default Id here, so the creating code must assign one or leave it to the store.
    /// </summary>
    public Guid Id { get; set; }
    public Guid AgreementId { get; set; }
    /// <summary>Denormalizacja — ułatwia wyszukiwarkę (filtr per budowa bez join przez umowę).</summary>
    public Guid ContractId { get; set; }
    /// <summary>Klauzula-źródło (do "pokaż w umowie" i weryfikacji człowieka).</summary>
    public Guid ClauseId { get; set; }
    /// <summary>
    /// Every fact must point at a clause; ClauseId is not nullable.
    /// </summary>
    public AgreementClause Clause { get; set; } = null!;
    /// <summary>Kategoria (<see cref="FactCategories"/>) — do grupowania i dobierania plakietek.</summary>
    public string Category { get; set; } = FactCategories.Inne;
    /// <summary>Nazwa zobowiązania, np. "Odbiór końcowy".</summary>
    public string Label { get; set; } = string.Empty;
    /// <summary>Tekst wyszukiwalny, wartość w zapisie umowy, np. "30 dni od przedłożenia".</summary>
    public string ValueText { get; set; } = string.Empty;
    /// <summary>Dosłowny cytat z umowy (krótki) — dowód dla wartości faktu.</summary>
    public string? Quote { get; set; }
    /// <summary>Kwota wyciągnięta z <see cref="Quote"/> liczbowo (kara/odsetki/wartość — o ile występuje).</summary>
    public decimal? AmountValue { get; set; }
    /// <summary>
    /// Currency is kept apart from AmountValue so the decimal can be compared without parsing text.
    /// </summary>
    public string? Currency { get; set; }
    /// <summary>True = kwota netto, false = brutto, null = nie dotyczy / nieznane.</summary>
    public bool? IsNet { get; set; }
    /// <summary>Procent wyciągnięty z cytatu (np. 0,2 % za zwłokę).</summary>
    public decimal? PercentValue { get; set; }
    /// <summary>Data wyciągnięta z cytatu.</summary>
    public DateOnly? DateValue { get; set; }
    /// <summary>Liczba dni wyciągnięta z cytatu (np. 7 dni kalendarzowych).</summary>
    public int? DurationDays { get; set; }
    /// <summary>Od czego liczony jest termin, np. „przedłożenia", „uzupełnienia wezwania".</summary>
    public string? DurationAnchor { get; set; }
    /// <summary>Strona zobowiązana: My|Zamawiajacy|Obie (<see cref="ObligorParties"/>); null = nieustalone.</summary>
    public string? ObligorParty { get; set; }
    /// <summary>Nazwa grupy, do której należy fakt; null = samodzielny.</summary>
    public string? GroupName { get; set; }
    /// <summary>Weryfikacja ręczna.</summary>
    public bool Verified { get; set; }
    /// <summary>
    /// Unlike ObligorParty, Agent is not tied to a constant set.
    /// </summary>
    public string? Agent { get; set; }
    /// <summary>Nowszy fakt, który zastąpił ten.</summary>
    public Guid? SupersededByFactId { get; set; }
    /// <summary>Embedding tekstu faktu (wyszukiwanie semantyczne).</summary>
    public byte[]? Embedding { get; set; }
    /// <summary>
    /// Superseded is a separate flag from SupersededByFactId, so a fact can be marked replaced with
    /// no successor id.
    /// </summary>
    public bool Superseded { get; set; }
    /// <summary>Aneks wprowadzający postanowienie (null = z oryginału).</summary>
    public Guid? AmendmentId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

public static class FactCategories
{
    public const string Finanse = "Finanse";
    public const string Termin = "Termin";
    public const string Kara = "Kara";
    public const string Obowiazek = "Obowiazek";
    public const string Gwarancja = "Gwarancja";
    public const string Zabezpieczenie = "Zabezpieczenie";
    public const string Procedura = "Procedura";
    public const string Inne = "Inne";

    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Finanse] = "Finanse",
        [Termin] = "Termin",
        [Kara] = "Kara umowna",
        [Obowiazek] = "Obowiązek",
        [Gwarancja] = "Gwarancja",
        [Zabezpieczenie] = "Zabezpieczenie",
        [Procedura] = "Procedura",
        [Inne] = "Inne"
    };

    /// <summary>
    /// FactCategories has no Label helper; the display text comes from reading Labels directly.
    /// </summary>
    public static bool IsValid(string? c) => c is not null && Labels.ContainsKey(c);
}

public static class ObligorParties
{
    public const string My = "My";
    public const string Zamawiajacy = "Zamawiajacy";
    public const string Obie = "Obie";

    public static bool IsValid(string? p) => p is My or Zamawiajacy or Obie;
    /// <summary>
    /// Null and unknown parties show "-", matching the null = undetermined meaning of ObligorParty.
    /// </summary>
    public static string Label(string? p) => p switch
    {
        My => "nasz obowiązek",
        Zamawiajacy => "obowiązek zamawiającego",
        Obie => "obowiązek obu stron",
        _ => "-"
    };
}
