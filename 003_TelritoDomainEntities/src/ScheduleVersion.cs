/*
 * Holds a numbered schedule version as a JSON snapshot with a kind, plus the set of allowed kinds.
 * Kind defaults to Migawka and the snapshot to an empty JSON array. The agreement fields are all
 * optional: party role, date, and evidence letter, mail or file.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Wersja harmonogramu — migawka, fakt w dzienniku.
/// Tylko wersja z Kind = Aneks wskazuje aneks umowy.
/// </summary>
public class ScheduleVersion
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ScheduleId { get; set; }
    public Schedule Schedule { get; set; } = null!;
    public Guid ContractId { get; set; }          // kontrakt-scoping
    public int No { get; set; }
    public string Kind { get; set; } = ScheduleVersionKinds.Migawka;
    public string? Note { get; set; }
    public Guid? SourceFileId { get; set; }
    /// <summary>
    /// Starts as "[]" rather than null, so a version without captured tasks still parses as an
    /// empty list.
    /// </summary>
    public string SnapshotJson { get; set; } = "[]";
    public Guid? AmendmentId { get; set; }           // tylko gdy Kind = Aneks
    public string? AgreedByPartyRole { get; set; }   // Zleceniodawca|Wykonawca|Inwestor|Nadzor|Projektant
    /// <summary>
    /// Nullable DateOnly, so the agreement date carries no time and may be absent.
    /// </summary>
    public DateOnly? AgreedOn { get; set; }
    public Guid? EvidenceLetterId { get; set; }      // dowód uzgodnienia
    public Guid? EvidenceMailMessageId { get; set; }
    public Guid? EvidenceFileId { get; set; }
    public Guid CreatedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>Rodzaje wersji z szablonu.</summary>
public static class ScheduleVersionKinds
{
    public const string Bazowa = "Bazowa";
    public const string Migawka = "Migawka";
    public const string Import = "Import";
    public const string Aneks = "Aneks";
    public const string Scenariusz = "Scenariusz";

    /// <summary>
    /// Exact, case-sensitive match on the five kind constants; null returns false.
    /// </summary>
    public static bool IsValid(string k) => k is Bazowa or Migawka or Import or Aneks or Scenariusz;
}
