namespace Telrito.Domain.Entities;

public class Company
{
    /// <summary>Prefiks nazwy wstawianej przy rejestracji presetem NIP. API
    /// potrafi uzupełnić nazwę z CEIDG — dopóki nazwa zaczyna się tak, to tylko
    /// wypełniacz i profil bez nazwy nie jest jeszcze skompletowany.</summary>
    public const string PlaceholderNamePrefix = "Firma NIP ";

    /// <summary>
    /// Nip is the company key; the placeholder name embeds it after the prefix.
    /// </summary>
    public Guid Id { get; set; }
    public string Nip { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;

    // Publiczne dane z GUS (ulotny cache - warstwa danych publicznych).
    public string? ShortName { get; set; }
    public string? Regon { get; set; }
    public string? Street { get; set; }
    public string? PostalCode { get; set; }
    public string? City { get; set; }
    /// <summary>
    /// The "GUS" default applies even when the profile was created by NIP registration before any
    /// public-registry fetch.
    /// </summary>
    public string Source { get; set; } = "GUS";

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// The prefix check is ordinal and case-sensitive. "firma NIP 123" counts as a real name, and
    /// so does a name with leading spaces.
    /// </summary>
    public bool HasPlaceholderName => Name.StartsWith(PlaceholderNamePrefix, StringComparison.Ordinal);

    public List<User> Users { get; set; } = [];
}
