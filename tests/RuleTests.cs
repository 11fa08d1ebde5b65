/*
 * Checks the edge rules the game relies on: how a saved AR choice is applied, the cap and pins on
 * counters, the opening thresholds for consent and rating, which families can be drawn, the two
 * back-button branches and the replies to malformed commands. Each test seeds PlayerPrefs through
 * Restart, then plays as the feature tests do.
 */
using System.Linq;
using UnityEngine;
using Vuforia;
using Xunit;

/// <summary>The rules, branches and error paths that the game rests on.</summary>
public class RuleTests : Game
{
    /// <summary>
    /// Arr 0 means no choice, so the scene keeps its feed on and the value stays 0; 1 starts with
    /// the feed off and 2 with it on.
    /// </summary>
    [Theory]
    [InlineData(0, true, 0)]
    [InlineData(1, false, 1)]
    [InlineData(2, true, 2)]
    public void AR_starts_as_saved_and_an_unset_choice_keeps_the_scene_state(int saved, bool feed, int after)
    {
        Restart(("Arr", saved));
        Assert.Equal(feed, Find("ARCamera").GetComponent<VuforiaBehaviour>().enabled);
        Assert.Equal(!feed, Find("Background") != null);
        Assert.Equal(after, Saved("Arr"));
    }

    [Fact]
    public void The_ball_count_stops_at_nine()
    {
        // Ten throws are played, but the count and its sprite both stay at 9.
        UseBalls(10);
        Assert.Equal(9, Saved("Xball"));
        Assert.Equal("9 balls used", Image("X6").sprite.name);
    }

    [Fact]
    public void The_shared_interstitial_count_is_pinned_at_4_by_scene_starts_and_at_3_by_the_second_screen()
    {
        // A seeded 7 is set back to 4 when the scene starts; the catch then sets it to 3.
        Restart(("ReachedEgg_Numbr", 7));
        Assert.Equal(4, Saved("ReachedEgg_Numbr"));
        Catch();
        Assert.Equal(3, Saved("ReachedEgg_Numbr"));
    }

    /// <summary>
    /// Each boot adds one to gdpr2, so the rows open at 2, 3, 5 and 6. Consent is missing only
    /// below the third opening, and the rating is already answered at the sixth.
    /// </summary>
    [Theory]
    [InlineData(1, 0, 0)]
    [InlineData(2, 1, 0)]
    [InlineData(4, 1, 0)]
    [InlineData(5, 1, 1)]
    public void Consent_and_rating_stay_away_below_their_openings_or_once_answered(int openings, int consent, int rated)
    {
        Restart(("gdpr2", openings), ("gdpr", consent), ("DontOpen", rated));
        Catch();
        Play("wait 1");
        Assert.False(Find("GDPR") || Find("RateUsPanel"));
        Assert.True(Find("ManagerEggs"));
    }

    [Fact]
    public void Only_families_not_yet_done_are_drawn()
    {
        // With three families done, only frozen (id 4) can be drawn, and the finish screen stays
        // hidden.
        Restart(("RemovParentEgg1", 1), ("RemovParentEgg2", 1), ("RemovParentEgg3", 1));
        Assert.False(Find("FinishGame"));
        Assert.Equal("frozen egg", WaitForEgg().GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(4, Family);
    }

    [Fact]
    public void An_egg_whose_toys_are_all_collected_shows_the_last_toy_and_ends_its_family()
    {
        // Every family already holds its sixth toy, so cracking shows toy 6 again and marks the
        // family as done.
        Restart(AllFamilies(id => "IDToy" + id + 5, 6).Concat(AllFamilies(id => "extans" + id, 5)).ToArray());
        Catch();
        Crack();
        Assert.Equal(Families[Family - 1] + " toy 6", Find("Egg" + Family).GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(1, Saved("RemovParentEgg" + Family));
    }

    [Fact]
    public void Back_shows_the_interstitial_first_while_the_count_stands_at_3()
    {
        // The count is 3 at the catch, so Back shows the interstitial and stays on Canvas2 until
        // about 0.6 s later.
        Restart(("ReachedEgg_Numbr", 2));
        Catch();
        Play("press BackButt");
        Assert.Contains("ads: interstitial shown", Printed);
        Assert.True(Find("Canvas2"));
        Play("wait 0.6");
        Assert.True(Find("Canvas1"));
    }

    [Fact]
    public void Back_below_3_returns_to_scene_0_at_once()
    {
        // After the first boot the count is only 1, so Back loads scene 0 at once without an ad.
        Catch();
        Play("press BackButt");
        Assert.DoesNotContain("ads: interstitial shown", Printed);
        Assert.True(Find("Canvas1"));
    }

    [Fact]
    public void Five_stars_open_the_store_page_and_stop_the_prompt()
    {
        OpenRatingPrompt();
        // Star5 fills the bar to 1. The five-star answer opens the store page and stops the prompt
        // through DontOpen.
        Play("hover Star5");
        Assert.Equal(1f, Image("Stars").fillAmount);
        Play("press RateUs_5Stars");
        Assert.Contains("open URL: market://details?id=", Printed);
        Assert.Contains("Rate_Us_5_Stars", Events);
        Assert.Equal(1, Saved("DontOpen"));
    }

    [Fact]
    public void The_rating_exit_button_shows_after_11_seconds_and_closes_the_prompt()
    {
        OpenRatingPrompt();
        // The exit button is still hidden at 10 s and shown by 11 s, and pressing it closes the
        // prompt.
        Play("wait 10");
        Assert.False(Find("HideRate_us"));
        Play("wait 1", "press HideRate_us");
        Assert.False(Find("RateUsPanel"));
        Assert.True(Find("ManagerEggs"));
    }

    [Fact]
    public void A_wrong_command_is_answered_with_a_line()
    {
        // No menu is open, so Resume_0 is not shown. Each bad command prints its own line and play
        // carries on.
        Play("jump", "press Resume_0", "tap Nothing", "wait soon");
        Assert.Contains("unknown command jump", Printed);
        Assert.Contains("no button Resume_0 is shown", Printed);
        Assert.Contains("nothing named Nothing can be touched now", Printed);
        Assert.Contains("cannot read 'wait soon'", Printed);
    }
}
