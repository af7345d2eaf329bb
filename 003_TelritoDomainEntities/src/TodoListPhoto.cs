namespace Telrito.Domain.Entities;

/// <summary>Zdjęcie pozycji listy do zrobienia.</summary>
public class TodoListPhoto
{
}
