namespace Telrito.Domain.Entities;

/// <summary>
/// Zdjęcie pozycji listy do zrobienia. Plik leży w magazynie pod StoragePath; otwiera się je
/// i usuwa po samym Id zdjęcia.
/// </summary>
public class TodoListPhoto
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ItemId { get; set; }
    public TodoListItem Item { get; set; } = null!;
    public string FileName { get; set; } = string.Empty;
    public string ContentType { get; set; } = string.Empty;
    /// <summary>Relatywna ścieżka pliku w magazynie.</summary>
    public string StoragePath { get; set; } = string.Empty;
}
