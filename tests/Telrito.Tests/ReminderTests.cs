/*
 * Unit tests that call reminder domain helpers with fixed inputs and assert the exact dates, flags
 * and labels they return.
 */
using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class ReminderTests
{
    [Fact]
    public void Next_moves_a_recurring_reminder_and_clamps_month_ends()
    {
        // January 31 plus a month has no February 31 in 2025, so the expected date is clamped to
        // February 28 and the 9:00 time is kept.
        Assert.Equal(new DateTime(2025, 2, 28, 9, 0, 0), ReminderRecurrence.Next("Monthly", new DateTime(2025, 1, 31, 9, 0, 0)));
        Assert.Equal(new DateTime(2025, 3, 8, 8, 0, 0), ReminderRecurrence.Next("Weekly", new DateTime(2025, 3, 1, 8, 0, 0)));
        Assert.Equal(new DateTime(2025, 3, 2, 8, 0, 0), ReminderRecurrence.Next("Daily", new DateTime(2025, 3, 1, 8, 0, 0)));
        // Recurrence codes are expected to be case-sensitive, so "daily" yields null.
        Assert.Null(ReminderRecurrence.Next("daily", new DateTime(2025, 3, 1)));
    }

    [Fact]
    public void Reminder_state_and_labels()
    {
        var owner = Guid.NewGuid();
        // IsDelegated is expected only when a creator is set and differs from the owner.
        Assert.True(new Reminder { UserId = owner, CreatedByUserId = Guid.NewGuid() }.IsDelegated);
        Assert.False(new Reminder { UserId = owner, CreatedByUserId = owner }.IsDelegated);
        Assert.False(new Reminder { UserId = owner, CreatedByUserId = null }.IsDelegated);
        Assert.True(new Reminder().IsOpen);
        Assert.False(new Reminder { Status = "Sent" }.IsOpen);
        Assert.Equal("-", ReminderStatus.Label(null));
        Assert.Equal("", ReminderCloseVia.Label("Note"));
        Assert.Equal("jutro rano", ReminderSnooze.Label("jutro"));
    }
}
