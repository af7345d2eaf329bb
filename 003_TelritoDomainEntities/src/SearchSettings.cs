/*
 * Holds a single row of web search settings: a switch, API key, endpoint, per-contract daily quota
 * and cache lifetime in days. Every instance takes SingletonId as its key.
 */
namespace Telrito.Domain.Entities;

// Ustawienia wyszukiwania w Internecie (Brave Search, singleton).
public class SearchSettings
{
    public static readonly Guid SingletonId = Guid.Parse("00000000-0000-0000-0000-0000000000c1");

    public Guid Id { get; set; } = SingletonId;
    public bool Enabled { get; set; }
    public string? ApiKey { get; set; }
    public string Endpoint { get; set; } = "https://api.search.brave.com/res/v1/web/search";
    public int DailyQuotaPerContract { get; set; } = 50;
    public int CacheDays { get; set; } = 7;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}
