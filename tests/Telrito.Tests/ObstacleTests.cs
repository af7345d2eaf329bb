using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class ObstacleTests
{
    [Fact]
    public void FromText_guesses_category_and_party_from_a_sentence()
    {
        Assert.Equal("BrakDecyzji", ObstacleCategories.FromText("Czekamy na decyzję projektanta w sprawie dokumentacji"));
        Assert.Equal("Nadzor", ObstacleParties.FromText("Inspektor nadzoru nie dokonał odbioru"));
    }

    [Fact]
    public void FromText_first_rule_wins_and_subcontractor_names_come_before_keywords()
    {
        // Weather is checked before material, front before everything else.
        Assert.Equal("Pogoda", ObstacleCategories.FromText("Deszcz i brak materiału"));
        // A subcontractor match alone is not enough here: the front keyword is still checked
        // first.
        Assert.Equal("BrakFrontu", ObstacleCategories.FromText("Brak frontu przez dostawę"));
        // A named subcontractor wins over the weather keyword that also appears in the text.
        Assert.Equal("OpoznieniePW", ObstacleCategories.FromText("Ekipa Elbud nie przyjechała, deszcz", ["Elbud"]));
        // Names of two characters or fewer never match.
        Assert.Null(ObstacleCategories.FromText("Ekipa AB nie przyjechała", ["AB"]));
        // Whitespace-only text gives no category.
        Assert.Null(ObstacleCategories.FromText("   "));
    }

    [Fact]
    public void Party_FromText_answers_only_for_a_single_party_kind()
    {
        // Two different party kinds in one text make the answer ambiguous, so the result is null.
        Assert.Null(ObstacleParties.FromText("inwestor i projektant"));
        // "gw" needs a space or the start of the text before it.
        Assert.Null(ObstacleParties.FromText("wina strony (GW)"));
        Assert.Equal("Zleceniodawca", ObstacleParties.FromText("GW nie przekazał terenu"));
        // A word that only starts with "gw" is no hit: no false GW, and a single real hit stays.
        Assert.Null(ObstacleParties.FromText("Usterka w okresie gwarancji"));
        Assert.Equal("Dostawca", ObstacleParties.FromText("Dostawca nie uznał gwarancji"));
    }

    [Fact]
    public void Obstacle_vocabulary_and_notice_window()
    {
        // Weather opens the notification window, and a missing front does not.
        Assert.True(ObstacleCategories.IsNotification("Pogoda"));
        Assert.False(ObstacleCategories.IsNotification("BrakFrontu"));
        // Our own subcontractor is not a foreign party, but the designer is.
        Assert.False(ObstacleParties.IsForeign("Podwykonawca"));
        Assert.True(ObstacleParties.IsForeign("Projektant"));
        // Short gives the abbreviation used in wording, here "GW".
        Assert.Equal("GW", ObstacleParties.Short("Zleceniodawca"));
        // Unknown codes get a generic label instead of failing.
        Assert.Equal("inna strona", ObstacleParties.Label("xyz"));
        Assert.Equal("inne", ObstacleCategories.Label("xyz"));
        Assert.False(ObstacleCategories.IsValid(null));
    }

    [Fact]
    public void Delay_reason_maps_to_obstacle_category_party_and_route()
    {
        // For "Inne" the category depends on the party: a foreign party gives "Inne", while our
        // own side gives no obstacle at all.
        var inne = ScheduleDelayReasons.Find("Inne")!;
        Assert.Equal("Inne", ScheduleDelayReasons.CategoryFor(inne, "Projektant"));
        Assert.Null(ScheduleDelayReasons.CategoryFor(inne, "My"));
        // An unknown party falls back to "My", but a reason agreed with the general contractor
        // yields an empty party.
        Assert.Equal("My", ScheduleDelayReasons.PartyFor(inne, "xyz"));
        Assert.Equal("", ScheduleDelayReasons.PartyFor(ScheduleDelayReasons.Find("UzgodnioneZGW")!, "Inwestor"));

        var dostawa = ScheduleDelayReasons.Find("Dostawa")!;
        // A delivery reason neither goes to the general contractor nor creates an obstacle.
        Assert.False(dostawa.ToGw);
        Assert.False(dostawa.CreatesObstacle);
        Assert.True(ScheduleDelayReasons.Find("Pogoda")!.ToGw);
        // Find is case-sensitive and returns null rather than throwing.
        Assert.Null(ScheduleDelayReasons.Find("brakfrontu"));

        // Each side has its own list of other parties, and a neutral side has none.
        Assert.Equal(["Inwestor", "Nadzor", "Projektant"], DelayReasonGroups.OtherParties("Zamawiajacy"));
        Assert.Equal(["Zleceniodawca"], DelayReasonGroups.OtherParties("GW"));
        Assert.Empty(DelayReasonGroups.OtherParties("Neutralne"));
    }

    [Fact]
    public void Fixed_category_of_a_reason_wins_over_the_chosen_party()
    {
        var pogoda = ScheduleDelayReasons.Find("Pogoda")!;
        Assert.Equal("Pogoda", ScheduleDelayReasons.CategoryFor(pogoda, "My"));
        // A reason with a fixed category also fixes the party, ignoring the one chosen.
        Assert.Equal("Inny", ScheduleDelayReasons.PartyFor(pogoda, "Projektant"));
    }
}
