using Telrito.Application.DTOs;
using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class InboxTests
{
    [Fact]
    public void Notification_pull_counts_open_state_and_route()
    {
        // Both counts come out as 5 here, so this test cannot tell which inputs each one reads.
        var pull = new NotificationPullDto
        {
            NewReminders = 2,
            NewFeedback = 3,
            Reminders = [new(), new(), new(), new()],
            Feedback = [new()],
        };
        Assert.Equal(5, pull.NewCount);
        Assert.Equal(5, pull.OpenCount);
        // A route whose only set flag is the second one is not an app route.
        Assert.False(new NotificationRoute(false, true, false).AnyApp);
        // A delivered notification stays open until it is dismissed.
        Assert.True(new UserNotification { DeliveredAt = DateTime.UtcNow }.IsOpen);
        Assert.False(new UserNotification { DismissedAt = DateTime.UtcNow }.IsOpen);
        Assert.False(NotificationClients.IsValid("Desktop"));
    }

    [Fact]
    public void Mail_intake_gates()
    {
        // "Thread" aliases use "w", and a null kind defaults to "s".
        Assert.Equal("w", MailAliasKinds.Prefix("Thread"));
        Assert.Equal("s", MailAliasKinds.Prefix(null));
        Assert.False(new MailAlias { RevokedAt = DateTime.UtcNow }.IsActive);
        // A sender is accepted only when it is both active and confirmed.
        Assert.False(new ContractMailSender { IsActive = true, Confirmed = false }.Accepts);
        Assert.True(new ContractMailSender { IsActive = true, Confirmed = true }.Accepts);
        Assert.Equal("Nieznany powód", MailRejectReasons.Label(null));
    }

    [Fact]
    public void Evidence_pack_format_is_parsed_from_a_word()
    {
        // Words are trimmed and matched ignoring case, and the Polish "Oba" maps to Both; an
        // unknown word gives null.
        Assert.Equal("Both", EvidencePackFormats.FromWord(" Oba "));
        Assert.Equal("Eml", EvidencePackFormats.FromWord("EML"));
        Assert.Null(EvidencePackFormats.FromWord("zip"));
        // A null format means both PDF and .eml.
        Assert.True(EvidencePackFormats.IncludesPdf(null));
        Assert.True(EvidencePackFormats.IncludesEml(null));
        Assert.False(EvidencePackFormats.IncludesEml("Pdf"));
        Assert.Equal(".eml i PDF", EvidencePackFormats.Label("x"));
    }
}
