namespace Telrito.Domain.Entities;

/// <summary>
/// Zależność technologiczna: poprzednik, następnik, typ, opóźnienie w dniach roboczych.
/// Unikalność (następnik, poprzednik) na żywym grafie realizuje filtr w bazie.
/// </summary>
public class ScheduleDependency
{
    public Guid Id { get; set; } = Guid.NewGuid();
    /// <summary>
    /// Deleting the schedule removes its dependencies through the cascade.
    /// </summary>
    public Guid ScheduleId { get; set; }              // właściciel + CASCADE
    public Guid PredecessorId { get; set; }
    /// <summary>
    /// Predecessor and successor must belong to the same schedule, and a task linked to itself
    /// would form a cycle.
    /// </summary>
    public Guid SuccessorId { get; set; }
    public string Type { get; set; } = DependencyTypes.FS;        // ZR/RR/ZZ/RZ
    /// <summary>
    /// Lag counts working days, not calendar days; for example, FS with lag -2 lets the successor
    /// start two working days before the predecessor ends.
    /// </summary>
    public int LagWorkDays { get; set; } = 0;  // ujemne = wyprzedzenie
    public string? Note { get; set; }
    // Brak ContractId: pochodzi z Schedule.
}

public static class DependencyTypes
{
    public const string FS = "FS"; // ZR – zakończenie do rozpoczęcia (najczęstsza)
    public const string SS = "SS"; // RR – rozpoczęcie do rozpoczęcia
    public const string FF = "FF"; // ZZ – zakończenie do zakończenia
    public const string SF = "SF"; // RZ – rozpoczęcie do zakończenia

    public static bool IsValid(string t) => t is FS or SS or FF or SF;

    /// <summary>Skrót do listy i grafu — zapis w bazie zostaje po ang. (FS…), etykieta po polsku.</summary>
    public static string Label(string t) => t switch
    {
        SS => "RR",
        FF => "ZZ",
        SF => "RZ",
        _ => "ZR",
    };

    /// <summary>Co znaczy ten typ, ludzkim językiem — do podpowiedzi i do listy zmian w mailu.</summary>
    public static string Describe(string t) => t switch
    {
        SS => "rozpoczęcie → rozpoczęcie",
        FF => "zakończenie → zakończenie",
        SF => "rozpoczęcie → zakończenie",
        _ => "zakończenie → rozpoczęcie",
    };
}
