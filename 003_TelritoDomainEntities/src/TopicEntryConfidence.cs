/*
 * Confidence levels for topic entries as strings, each value matching its constant's name.
 */
namespace Telrito.Domain.Entities;

public static class TopicEntryConfidence
{
    public const string High = "High";
    public const string Medium = "Medium";
    public const string Manual = "Manual"; // wpis ręczny w panelu
}
