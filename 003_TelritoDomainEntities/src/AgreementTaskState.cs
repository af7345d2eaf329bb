namespace Telrito.Domain.Entities;

/// <summary>
/// Jawny stan wykonania zadania wynikającego z obowiązku umownego (<see cref="AgreementFact"/>):
/// czy wykonane, kiedy i przez kogo.
/// </summary>
public class AgreementTaskState
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;

    /// <summary>Klucz zadania, którego dotyczy stan.</summary>
    public string TaskKey { get; set; } = string.Empty;

    /// <summary>Termin zadania.</summary>
    public DateOnly DueDate { get; set; }

    public string Label { get; set; } = string.Empty;
    public bool Done { get; set; }
    /// <summary>Data wykonania.</summary>
    public DateOnly? CompletedOn { get; set; }

    /// <summary>
    /// Both DoneAt and the date-only CompletedOn are kept; CompletedOn is the business date and
    /// DoneAt the UTC moment of marking.
    /// </summary>
    public DateTime? DoneAt { get; set; }
    public Guid? DoneByUserId { get; set; }
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}
