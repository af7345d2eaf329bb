/*
 * Holds an agreement attached to a contract, together with the fields an analysis fills in, and
 * the constant sets for its status, kind and our side. Kind, OurSide and Status default to Glowna,
 * Wykonawca and Queued. None of the label helpers throw: each maps unknown input to a fallback
 * text. AgreementSides treats every value other than Zamawiajacy as the Wykonawca side.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Umowa przypięta do budowy (główna, podwykonawcza albo zlecenie) wraz z wynikiem analizy:
/// strony, przedmiot, karta, przegląd, braki i oś czasu.
/// </summary>
public class ContractAgreement
{
    /// <summary>
    /// Id has no initializer, so it stays Guid.Empty until it is assigned.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    public Guid? SourceFileId { get; set; }
    public ProjectFile? SourceFile { get; set; }
    public Guid? SubcontractorId { get; set; }
    public Guid? ParentAgreementId { get; set; }
    public string? Title { get; set; }
    public decimal? ContractValue { get; set; }
    public string? ExternalNumbersJson { get; set; }
    public string? Stage { get; set; }
    public string? Error { get; set; }
    public string? Number { get; set; }
    public DateOnly? ConclusionDate { get; set; }
    public string? ConclusionPlace { get; set; }
    public string? OurParty { get; set; }
    public string? OtherParty { get; set; }
    public string? OtherPartyRole { get; set; }
    public string? Investor { get; set; }
    public string? Engineer { get; set; }
    public string? SiteAddress { get; set; }
    public string? Subject { get; set; }
    public string? CardJson { get; set; }
    public string? Overview { get; set; }
    public string? MissingJson { get; set; }
    public string? TimelineJson { get; set; }
    public string? TimelineExcludedSourcesJson { get; set; }
    public DateTime? AnalyzedAt { get; set; }
    /// <summary>Rodzaj umowy (<see cref="AgreementKinds"/>).</summary>
    public string Kind { get; set; } = AgreementKinds.Glowna;
    /// <summary>Nasza strona umowy (<see cref="AgreementSides"/>).</summary>
    public string OurSide { get; set; } = AgreementSides.Wykonawca;
    /// <summary>Stan analizy (<see cref="AgreementStatus"/>).</summary>
    public string Status { get; set; } = AgreementStatus.Queued;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

public static class AgreementStatus
{
    public const string Projekt = "Projekt";
    public const string Queued = "Queued";
    public const string Running = "Running";
    public const string Ready = "Ready";
    public const string Failed = "Failed";

    /// <summary>
    /// Unlike the other label helpers, an unknown status is shown as its raw string; only null
    /// becomes "-".
    /// </summary>
    public static string Label(string? s) => s switch
    {
        Projekt => "projekt",
        Queued => "w kolejce do analizy",
        Running => "analiza w toku",
        Ready => "przeanalizowana",
        Failed => "błąd analizy",
        _ => s ?? "-"
    };
}

public static class AgreementKinds
{
    public const string Glowna = "Glowna";
    public const string Podwykonawcza = "Podwykonawcza";
    public const string Zlecenie = "Zlecenie";

    public static bool IsValid(string? k) => k is Glowna or Podwykonawcza or Zlecenie;
    /// <summary>
    /// IsSubcontract is true for both non-main kinds, and false for Glowna or null.
    /// </summary>
    public static bool IsSubcontract(string? k) => k is Podwykonawcza or Zlecenie;
    /// <summary>
    /// A null or unknown kind is labelled as the main agreement.
    /// </summary>
    public static string Label(string? k) => k switch
    {
        Podwykonawcza => "umowa podwykonawcza",
        Zlecenie => "zlecenie",
        _ => "umowa główna"
    };
}

public static class AgreementSides
{
    public const string Wykonawca = "Wykonawca";
    public const string Zamawiajacy = "Zamawiajacy";

    public static bool IsValid(string? s) => s is Wykonawca or Zamawiajacy;
    /// <summary>
    /// In all four helpers, only an exact Zamawiajacy selects the first text. Null or any other
    /// value, Wykonawca included, gives the contractor-side wording. For example, OurLabel(null)
    /// returns "wykonawca" and TheirLabel(null) returns "zamawiający / generalny wykonawca".
    /// </summary>
    public static string OurLabel(string? side) => side == Zamawiajacy ? "zamawiający" : "wykonawca";
    public static string TheirLabel(string? side) => side == Zamawiajacy ? "wykonawca (podwykonawca)" : "zamawiający / generalny wykonawca";
    public static string OurGenitive(string? side) => side == Zamawiajacy ? "zamawiającego" : "wykonawcy";
    public static string TheirGenitive(string? side) => side == Zamawiajacy ? "wykonawcy (podwykonawcy)" : "zamawiającego / GW";
}
