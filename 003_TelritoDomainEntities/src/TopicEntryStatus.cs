/*
 * Topic entry states as strings, each value spelled exactly like its constant's name.
 */
namespace Telrito.Domain.Entities;

public static class TopicEntryStatus
{
    public const string Active = "Active";
    public const string Rejected = "Rejected";
    public const string Archived = "Archived";
}
