using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class AccessTests
{
    [Fact]
    public void Data_access_grants_know_their_kinds()
    {
        Assert.True(AccessKinds.SupportsObjects("letters"));
        Assert.False(AccessKinds.SupportsObjects("agreement"));
        Assert.False(AccessKinds.HasOwn("designs"));
        Assert.True(AccessKinds.HasOwn("inbox"));
        // Access kind codes are case-sensitive, so a capitalised form is rejected.
        Assert.False(AccessKinds.IsValid("Letters"));
    }

    [Fact]
    public void Role_turns_into_rights()
    {
        // Normalize folds "Podglad" into "Czlonek", yet FromRole still reads "Podglad" as
        // view-only, and an unknown role gets no rights at all.
        Assert.Equal("Czlonek", ContractRoles.Normalize("Podglad"));
        Assert.Equal(new TodoListRights(true, false, false), TodoListRights.FromRole("Podglad"));
        Assert.Equal(new TodoListRights(true, true, false), TodoListRights.FromRole("Edytor"));
        Assert.Equal(TodoListRights.None, TodoListRights.FromRole("Owner"));
        // An unknown to-do role falls back to "Edytor".
        Assert.Equal("Edytor", TodoListRoles.Normalize("typo"));
    }

    [Fact]
    public void Tier_edition_and_registration_window_gate_access()
    {
        // This one pair cannot tell a month-based trial from a fixed day count, since both give
        // the same end here.
        Assert.Equal(new DateTime(2026, 4, 1), AccessTiers.TrialEnd(new DateTime(2026, 1, 1)));
        Assert.False(AccessTiers.OpensEverything("Free"));
        Assert.True(AccessTiers.OpensEverything("Trial"));
        Assert.True(Editions.IsOnPremise("SAFE"));
        // The hold ends exactly at midnight of the opening day, which must agree with
        // OpenFromText.
        Assert.True(RegistrationHold.IsHeld(new DateTime(2026, 9, 23, 23, 59, 0)));
        Assert.False(RegistrationHold.IsHeld(new DateTime(2026, 9, 24, 0, 0, 0)));
        Assert.Equal("24.09.2026 r.", RegistrationHold.OpenFromText);
    }

    [Fact]
    public void Profile_and_registry_flags()
    {
        // The placeholder check is case-sensitive on the leading word.
        Assert.True(new Company { Name = "Firma NIP 5261040828" }.HasPlaceholderName);
        Assert.False(new Company { Name = "firma NIP 5261040828" }.HasPlaceholderName);
        // An empty hash counts as no password.
        Assert.False(new User { PasswordHash = "" }.HasPassword);
        Assert.False(DelegatedDigestModes.IsValid("daily"));
        Assert.Equal("aktywny", ContractSubcontractorStatus.Label("x"));
    }
}
