namespace Telrito.Domain.Entities;

public class ExternalParty
{
    /// <summary>
    /// A party belongs to one contract, so the same person on two contracts is two rows.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }

    /// <summary>"Inspektor" | "Projektant" | "Kontakt" | "SNO":
    /// SNO to doradcy spoza budowy. Adres z bazy NIE wchodzi na "Do" domyślnie - doklejany
    /// tylko komendą /cc.</summary>
    public string Kind { get; set; } = "Inspektor";

    /// <summary>
    /// FullName is required, while Email and Phone may both be missing.
    /// </summary>
    public string FullName { get; set; } = string.Empty;
    public string? Email { get; set; }

    /// <summary>Kanał telefoniczny (rozwój telefonii: podpowiedź
    /// numeru i wiele numerów z rolami w komendzie/panelu).</summary>
    public string? Phone { get; set; }

    /// <summary>Nazwa organizacji (chronologia: przy kilku
    /// podmiotach tej samej branży wiadomo, który jest który).</summary>
    public string? OrganizationName { get; set; }

    /// <summary>Kontakt z tej branży wskakuje na "Do"
    /// automatycznie przy nowej sprawie / przez /to-dep (jak projektant przez
    /// /to-pro).</summary>
    public bool IsDefaultRecipient { get; set; }

    /// <summary>Branża podmiotu:
    /// inspektorzy są podzieleni na branże do formatek.</summary>
    public string? Branch { get; set; }

    /// <summary>
    /// CreatedAt is a UTC default taken at construction.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    public Contract Contract { get; set; } = null!;
}
