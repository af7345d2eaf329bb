/*
 * Template status values as strings, each spelled exactly like its constant's name.
 */
namespace Telrito.Domain.Entities;

public static class TemplateStatus
{
    public const string PendingMapping = "PendingMapping";
    public const string Active = "Active";
    public const string Archived = "Archived";
}
