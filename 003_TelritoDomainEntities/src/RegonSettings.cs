/*
 * Holds one settings row for the BIR1 register integration. Id defaults to the fixed SingletonId,
 * so each new instance targets the same key. Enabled starts true, and ApiKey stays null until set.
 */
namespace Telrito.Domain.Entities;

/// <summary>Singleton ustawień integracji BIR1 GUS.</summary>
public class RegonSettings
{
    /// <summary>Stały jawny klucz singletonu, nie klucz autogenerowany.</summary>
    public static readonly Guid SingletonId = Guid.Parse("00000000-0000-0000-0000-0000000000d1");

    public Guid Id { get; set; } = SingletonId;

    public string Endpoint { get; set; } = "https://wyszukiwarkaregon.stat.gov.pl/wsBIR/UslugaBIRzewnPubl.svc";

    public bool Enabled { get; set; } = true;

    public string? ApiKey { get; set; }

    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    public string? UpdatedBy { get; set; }
}
