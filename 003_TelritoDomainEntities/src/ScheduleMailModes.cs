/*
 * Defines mail-sending modes for schedules. Normalize folds TestOnly into Test and any other
 * value, null included, into Off.
 */
namespace Telrito.Domain.Entities;

// Tryb wysyłki poczty harmonogramu.
public static class ScheduleMailModes
{
    public const string Off = "Off";
    public const string Test = "Test";
    public const string TestOnly = "TestOnly";
    public const string On = "On";

    public static bool IsValid(string m) => m is Off or Test or On;

    public static string Normalize(string m) => m switch
    {
        On => On,
        Test or TestOnly => Test,
        _ => Off
    };

    /// <summary>
    /// True for On, Test and TestOnly, because the normalized value is checked.
    /// </summary>
    public static bool Sends(string m) => Normalize(m) is On or Test;
}
