using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class MeetingTests
{
    [Fact]
    public void Meeting_vocabulary_labels_and_new_item_defaults()
    {
        Assert.Equal("zobowiązania wobec nas", MeetingBuckets.Label("C"));
        // An unknown bucket code is echoed back.
        Assert.Equal("Z", MeetingBuckets.Label("Z"));
        Assert.Equal("zleceniodawca", MeetingOwnerParties.Label("GW"));
        Assert.Equal("z generalnym wykonawcą", MeetingPartyRoles.Label("GW"));
        // A null analysis status yields an empty string, not "-".
        Assert.Equal("", MeetingAnalysisStatus.Label(null));

        // Each new item gets its own Id and starts with one mention, open, owned by us.
        var item = new MeetingItem();
        Assert.NotEqual(Guid.Empty, item.Id);
        Assert.Equal(1, item.MentionCount);
        Assert.Equal("Other", item.Bucket);
        Assert.Equal("None", item.DueKind);
        Assert.Equal("Otwarte", item.Status);
        Assert.Equal("My", item.OwnerParty);
        Assert.Equal("Zadanie", item.Kind);
    }
}
