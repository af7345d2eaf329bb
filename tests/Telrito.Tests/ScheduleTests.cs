/*
 * Unit tests for the schedule domain and DTO helpers. They check state severity levels, label
 * fallbacks for unknown codes, audit stamping by Touch, mail-mode normalisation and export-format
 * validation. Each test asserts the exact string or flag returned for a fixed input.
 */
using Telrito.Application.DTOs;
using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class ScheduleTests
{
    [Fact]
    public void Task_state_has_a_severity_and_labels_fall_back()
    {
        Assert.Equal("crit", ScheduleTaskStates.Level("ZalegleRozpoczecie"));
        Assert.Equal("warn", ScheduleTaskStates.Level("Wstrzymane"));
        Assert.Equal("ok", ScheduleTaskStates.Level("Nadchodzace"));
        Assert.Equal("muted", ScheduleTaskStates.Level("Zakonczone"));
        // An unknown status code gets a fixed default label, while an unknown flag code is echoed
        // back unchanged.
        Assert.Equal("planowane", ScheduleTaskStatus.Label("Bogus"));
        Assert.Equal("X", ScheduleTaskFlags.Label("X"));
    }

    [Fact]
    public void Touch_records_who_and_when_but_keeps_CreatedAt()
    {
        var task = new ScheduleTask();
        var created = task.CreatedAt;
        var user = Guid.NewGuid();
        // The time is captured before Touch so the stamp can be bounded by a range rather than
        // compared exactly.
        var before = DateTime.UtcNow;
        task.Touch(user);
        Assert.Equal(user, task.UpdatedByUserId);
        Assert.InRange(task.UpdatedAt, before, DateTime.UtcNow);
        Assert.Equal(created, task.CreatedAt);

        // UpdatedAt starts at DateTime.MinValue so the range check proves that Touch overwrote it.
        var schedule = new Schedule { UpdatedAt = DateTime.MinValue };
        schedule.Touch();
        Assert.InRange(schedule.UpdatedAt, before, DateTime.UtcNow);
    }

    [Fact]
    public void Mail_mode_TestOnly_sends_as_Test_and_codes_are_case_sensitive()
    {
        // TestOnly is accepted by Sends and normalised to "Test", yet it is not itself a valid
        // stored code.
        Assert.True(ScheduleMailModes.Sends("TestOnly"));
        Assert.Equal("Test", ScheduleMailModes.Normalize("TestOnly"));
        Assert.False(ScheduleMailModes.IsValid("TestOnly"));
        // The lowercase "on" is not a recognised code, so it does not send and normalises to
        // "Off".
        Assert.False(ScheduleMailModes.Sends("on"));
        Assert.Equal("Off", ScheduleMailModes.Normalize("on"));
    }

    [Fact]
    public void Schedule_configuration_codes_validate_and_label()
    {
        Assert.True(ScheduleModes.Automated("Realizacja"));
        Assert.Equal("planowanie", ScheduleModes.Label("x"));
        Assert.Equal("2 razy w tygodniu", ReviewFrequencies.Label("DwaRazy"));
        Assert.Equal("podgląd", ScheduleGuestPermissions.Label("Admin"));
        Assert.True(ScheduleExportFormats.IsValid("PDF"));
        // A leading space alone fails validation, so the input is not trimmed before matching.
        Assert.False(ScheduleExportFormats.IsValid(" pdf"));
    }

    [Fact]
    public void Change_log_dependencies_and_causes_are_labelled()
    {
        Assert.Equal("RR", DependencyTypes.Label("SS"));
        Assert.Equal("ZR", DependencyTypes.Label("xx"));
        Assert.Equal("rozpoczęcie → zakończenie", DependencyTypes.Describe("SF"));
        Assert.Equal("system", ScheduleChangeChannels.Label("Engine"));
        // null! passes null past the nullability annotations to check that the cause label still
        // has a fallback.
        Assert.Equal("bez przyczyny w dzienniku", ScheduleCauseKinds.Label(null!));
    }
}
