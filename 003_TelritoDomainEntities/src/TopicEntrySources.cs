namespace Telrito.Domain.Entities;

public static class TopicEntrySources
{
    /// <summary>
    /// Each value equals its member name; Manual shares its text with TopicEntryConfidence.Manual.
    /// </summary>
    public const string Thread = "Thread";          // wyciąg z wątku
    public const string Ai = "Ai";                  // zapis asystenta AI
    public const string Command = "Command";        // komenda z ukośnikiem
    public const string Manual = "Manual";          // ręczny wpis w panelu
    public const string Backfill = "Backfill";      // uzupełnienie historii
    public const string System = "System";          // wpis systemowy
}
