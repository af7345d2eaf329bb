using Telrito.Application.DTOs;
using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class LetterTests
{
    [Fact]
    public void Letter_registry_prefix_and_labels()
    {
        // The prefix is case-sensitive, so the lowercase direction falls back to "PRZ".
        Assert.Equal("WYCH", LetterDirections.Prefix("Wychodzace"));
        Assert.Equal("PRZ", LetterDirections.Prefix("wychodzace"));
        // An unknown channel is labelled "dokument".
        Assert.Equal("dokument", LetterChannels.Label("Fax"));
        Assert.Equal("Nota obciążeniowa", LetterKinds.Label("Nota"));
        // null! only silences the nullable warning; null really reaches Label and yields "-".
        Assert.Equal("-", LetterDeadlineSources.Label(null!));
    }

    [Fact]
    public void Letter_workflow_flags()
    {
        // A reply in preparation is still open, and an answered one is not.
        Assert.True(LetterResponseStatus.IsOpen("WPrzygotowaniu"));
        Assert.False(LetterResponseStatus.IsOpen("Odpowiedziane"));
        // An unknown status is labelled "Nowe".
        Assert.Equal("Nowe", LetterResponseStatus.Label("bogus"));
        Assert.True(LetterKinds.IsClaimLike("Nota"));
        Assert.False(LetterKinds.IsClaimLike("Ponaglenie"));
        // The user source code is case-sensitive.
        Assert.False(LetterFieldSources.IsUser("user"));
    }

    [Fact]
    public void Claim_assessment_codes()
    {
        // A null verdict reads "Do weryfikacji", and an unknown claim category gets the
        // substantive label.
        Assert.Equal("Do weryfikacji", ContractVerdicts.Label(null!));
        Assert.Equal("Rzeczowe (zakres, jakość)", ClaimCategories.Label("x"));
        // Only deadline claims become "Termin"; other categories such as financial become
        // "Zadanie".
        Assert.Equal("Termin", KeyPointKinds.FromClaimCategory("Terminowe"));
        Assert.Equal("Zadanie", KeyPointKinds.FromClaimCategory("Finansowe"));
        Assert.Equal("Żądanie", KeyPointKinds.Label("Zadanie"));
        Assert.False(RiskWeights.IsValid("wysokie"));
    }

    [Fact]
    public void Reply_drafting_codes()
    {
        Assert.Equal("Uznajemy częściowo", ReplyStances.Label("Czesciowo"));
        Assert.Equal("-", ReplyStances.Label(null!));
        Assert.True(LetterStakes.NeedsProtection("Sporne"));
        Assert.False(LetterStakes.NeedsProtection("Organizacyjne"));
        Assert.False(StanceStrength.IsValid("mocne"));
        Assert.True(StanceStrength.IsValid("DoObrony"));
    }

    [Fact]
    public void Correspondence_is_weighed_and_linked()
    {
        // Messages weigh 0.7, and an unset rank falls back to 0.5.
        Assert.Equal(0.7, CorrespondenceRanks.Weight("Wiadomosc"));
        Assert.Equal(0.5, CorrespondenceRanks.Weight(null!));
        // RefMatch has priority 80, and an unrecognised source gets 0.
        Assert.Equal(80, CorrespondenceLinkSources.Priority("RefMatch"));
        Assert.Equal(0, CorrespondenceLinkSources.Priority("user"));
        // A null letter direction counts as incoming.
        Assert.Equal("Out", CorrespondenceDirections.FromLetter("Wychodzace"));
        Assert.Equal("In", CorrespondenceDirections.FromLetter(null!));
        // The rank comparison is case-sensitive.
        Assert.False(new CorrespondenceEntry { Rank = "pismo" }.IsLetter);
        Assert.True(new CorrespondenceEntry { Rank = "Pismo", Direction = "Out" } is { IsLetter: true, IsOut: true });
    }

    [Fact]
    public void Topic_entries_roles_icons_and_activity()
    {
        Assert.False(TopicEntryRoles.IsClassifiable("Raport"));
        Assert.True(TopicEntryRoles.IsClassifiable("Ponaglenie"));
        Assert.Equal("clock", TopicIcons.Normalize(" Clock "));
        Assert.Equal("folder", TopicIcons.Normalize("xyz"));
        Assert.False(new TopicEntry { Status = "Resolved" }.IsActive);
    }
}
