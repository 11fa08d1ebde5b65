/*
 * Plays each feature of the game end to end through the Game helpers, then checks scene objects,
 * saved integers, printed ad and sound lines and the recorded analytics events. Every test starts
 * from empty saved values and a fresh boot, and sends player commands such as press, tap, drag,
 * hover, pause and wait. Restart keeps the values already saved and boots again. Tests therefore
 * seed counters such as gdpr2 or ReachedEgg_Numbr to reach later openings without playing through
 * them. The tests share static engine and PlayerPrefs state, which is why Game turns off parallel
 * test runs.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Vuforia;
using Xunit;

/// <summary>One test for each thing the game does, played through the player.</summary>
public class PlayTests : Game
{
    [Fact]
    public void Start_shows_the_banner_the_grey_ball_and_the_ball_count()
    {
        Play("wait 0.1");
        Assert.Contains("ads: request banner", Printed);
        Assert.NotNull(AdNetwork.Banner);
        var ball = Find("Ball");
        // 94/255 is about 0.369, so at three decimals the ball's red channel must match that exact
        // byte value for the grey start colour.
        Assert.Equal(94 / 255f, ball.GetComponent<MeshRenderer>().material.color.r, 3);
        Assert.Equal(new Vector3(0, -0.87f, 1.81f), ball.transform.position);
        Assert.Equal("0 balls used", Image("X6").sprite.name);
        // gdpr2 counts openings, and the first boot already stores 1; the consent and rating tests
        // seed on top of this count.
        Assert.Equal(1, Saved("gdpr2"));
    }

    [Fact]
    public void AR_toggle_turns_the_camera_feed_off_and_on_and_is_applied_at_the_next_start()
    {
        // From the default state the first AR_Off press turns both camera behaviours off, shows
        // Mark and Background, and saves Arr as 1.
        Play("press _Menu_0", "press AR_Off");
        var camera = Find("ARCamera");
        Assert.False(camera.GetComponent<VuforiaBehaviour>().enabled || camera.GetComponent<VideoBackgroundBehaviour>().enabled);
        Assert.True(Image("Mark").enabled && Find("Background"));
        Assert.Equal(1, Saved("Arr"));
        // The boot reads the saved 1, so the feed starts off with no press; the next press turns
        // it back on and saves 2.
        Restart();
        Assert.False(Find("ARCamera").GetComponent<VideoBackgroundBehaviour>().enabled);
        Play("press _Menu_0", "press AR_Off");
        Assert.True(Find("ARCamera").GetComponent<VideoBackgroundBehaviour>().enabled);
        Assert.False(Image("Mark").enabled || Find("Background"));
        Assert.Equal(2, Saved("Arr"));
    }

    [Fact]
    public void An_egg_appears_after_the_marker_and_makes_the_ball_catchable()
    {
        // No egg exists yet, so the ball is not a touch target and the drag is refused with a
        // printed line instead of a throw.
        Play("drag Ball 540 161 540 900");
        Assert.Contains("nothing named Ball can be touched now", Printed);
        var egg = WaitForEgg();
        var mark = Find("MarkEgg");
        // The marker must sit on one of the points listed in DotRandomPosition.position, cast to
        // Vector3 for comparison.
        Assert.Contains(mark.transform.localPosition, mark.GetComponent<DotRandomPosition>().position.Select(p => (Vector3)p));
        Assert.InRange(Family, 1, 4);
        // Family reads EggsID, which runs from 1 to 4, so Family - 1 picks the name; EggsID 3, for
        // example, expects "winx egg".
        Assert.Equal(Families[Family - 1] + " egg", egg.GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(Find("Ball").GetComponent<SphereCollider>().enabled && Find("Timer"));
        // A green channel of 1 marks the ball as catchable once the egg is out, next to the
        // enabled collider and the timer.
        Assert.Equal(1f, Find("Ball").GetComponent<MeshRenderer>().material.color.g);
        var at = egg.transform.position;
        Play("wait 0.5");
        Assert.NotEqual(at, egg.transform.position);
        // Left of x = 0 it stands for 2 s at a time, also once its first pause is over.
        egg.transform.position = new Vector3(-0.5f, 0, 4.27f);
        Play("wait 2.1");
        // The egg is placed again after its first pause ends; 1.2 s into the next pause, x must
        // still be within 0.01 of -0.5.
        egg.transform.position = new Vector3(-0.5f, 0, 4.27f);
        Play("wait 1.2");
        Assert.InRange(egg.transform.position.x, -0.51f, -0.49f);
    }

    [Fact]
    public void Letting_go_of_the_dragged_ball_throws_it_and_counts_a_ball()
    {
        WaitForEgg();
        // Dragging to y 0 points the throw downward, away from the egg, so it counts a ball
        // without catching.
        Play("drag Ball 540 161 540 0");
        var ball = Find("Ball");
        // The rest height is -0.87, so y below -1 shows that the ball has flown off after release.
        Assert.True(ball.transform.position.y < -1);
        Assert.Contains("sound: ThrowSound at volume 1", Printed);
        Assert.Equal("1 balls used", Image("X6").sprite.name);
        Assert.Equal(1, Saved("Xball"));
        Play("wait 2");
        // Within 2 s the thrown ball is back at its rest position, ready for the next throw.
        Assert.Equal(new Vector3(0, -0.87f, 1.81f), ball.transform.position);
    }

    [Fact]
    public void A_throw_that_reaches_the_egg_catches_it_and_opens_the_second_screen()
    {
        Throw();
        // 0.3 s after the throw, the egg, the timer and the catch image show the catch; after 1.5
        // s more the scene 1 objects are swapped for the scene 2 objects. Catch's 2 s wait covers
        // this 1.8 s.
        Play("wait 0.3");
        Assert.False(Find("Egg(Clone)"));
        Assert.True(Find("CatchImage"));
        Assert.False(Find("Timer"));
        Play("wait 1.5");
        Assert.False(Find("Canvas1") || Find("Scene1"));
        Assert.True(Find("Canvas2") && Find("Scene2"));
    }

    [Fact]
    public void The_timer_drains_over_30_seconds_and_then_reloads_scene_0()
    {
        WaitForEgg();
        var timer = Find("Timer");
        Play("wait 15");
        var bar = timer.GetComponent<UnityEngine.UI.Image>();
        // At 15 of 30 seconds the bar is about half full. Green equals the fill and red equals 1 -
        // fill, so a fill of 0.5 gives r = g = 0.5, and the bar shifts from green to red as it
        // drains.
        Assert.InRange(bar.fillAmount, 0.48f, 0.52f);
        Assert.Equal(bar.fillAmount, bar.color.g, 3);
        Assert.Equal(1 - bar.fillAmount, bar.color.r, 3);
        Play("wait 15.2");
        Assert.False(timer);
        // After 30.2 s the timer object is gone, and the reload has counted another opening, so
        // gdpr2 is 2.
        Assert.Equal(2, Saved("gdpr2"));
    }

    [Fact]
    public void The_ninth_ball_offers_the_reward_popup_and_stops_the_game()
    {
        UseBalls(9);
        Assert.True(Find("RewardPopUp"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(9, Saved("Xball"));
        // Xball stays at 9, so the next boot opens the popup at once and no Ball is created.
        Restart();
        Assert.True(Find("RewardPopUp"));
        Assert.False(Find("Ball"));
    }

    [Fact]
    public void The_reward_video_loads_then_shows_and_refills_the_balls()
    {
        UseBalls(9);
        // The first press only requests the video; the second press, once it has loaded, shows it
        // and refills.
        Play("press ShowRewardBasedAd", "wait 0.1");
        Assert.Contains("ads: request rewarded video", Printed);
        Assert.DoesNotContain("ads: rewarded video shown", Printed);
        Play("press ShowRewardBasedAd", "wait 0.1");
        Assert.Contains("ads: rewarded video shown", Printed);
        Assert.Equal(0, Saved("Xball"));
        Assert.Equal("0 balls used", Image("X6").sprite.name);
        Assert.Equal(new Vector3(0, -0.87f, 1.81f), Find("Ball").transform.position);
        Assert.False(Find("RewardPopUp"));
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("Reward_is_Showing", Events);
    }

    [Fact]
    public void When_the_video_fails_to_load_the_fifth_press_rewards_all_the_same()
    {
        UseBalls(9);
        // Offline, the load fails, and FailedToLoad replaces the show button. Four presses of
        // Not_want_ToLoad keep Xball at 9; the fifth refills the balls and logs the same event as
        // a shown video.
        Play("offline", "press ShowRewardBasedAd", "wait 0.1");
        Assert.True(Find("FailedToLoad"));
        Assert.False(Find("ShowRewardBasedAd"));
        Play("press Not_want_ToLoad", "press Not_want_ToLoad", "press Not_want_ToLoad", "press Not_want_ToLoad");
        Assert.Equal(9, Saved("Xball"));
        Play("press Not_want_ToLoad", "wait 0.1");
        Assert.Equal(0, Saved("Xball"));
        Assert.False(Find("RewardPopUp"));
        Assert.Contains("Reward_is_Showing", Events);
    }

    [Fact]
    public void Six_taps_crack_the_egg_and_show_the_next_toy_of_its_family()
    {
        Catch();
        var egg = Find("Egg" + Family).GetComponent<SpriteRenderer>();
        string family = Families[Family - 1];
        // Taps one to five step the sprite through stages 2 to 6. Across them KnockEgg prints four
        // times and Plop once; split yields one more piece than there are matches.
        for (int stage = 2; stage <= 6; stage++)
        {
            Crack(1);
            Assert.Equal(family + " egg, stage " + stage, egg.sprite.name);
        }
        Assert.Equal(4, Printed.Split("sound: KnockEgg").Length - 1);
        Assert.Contains("sound: Plop", Printed);
        // The sixth tap reveals toy 1 and saves the key IDToy, family, 0; family 2, for example,
        // gives "IDToy20" = 1.
        Crack(1);
        Assert.Equal(family + " toy 1", egg.sprite.name);
        Assert.Contains("sound: ShowToy", Printed);
        Assert.Equal(1, Saved("IDToy" + Family + 0));
        Play("wait 0.1");
        Assert.True(Find("Sun"));
        Assert.Contains("Scene02_SunRise", Events);
    }

    [Fact]
    public void After_its_sixth_toy_a_family_no_longer_appears()
    {
        // Every family gets IDToy{id}4 = 5 and extans{id} = 4, so whichever family is drawn, six
        // taps reach its sixth toy.
        Restart(AllFamilies(id => "IDToy" + id + 4, 5).Concat(AllFamilies(id => "extans" + id, 4)).ToArray());
        Catch();
        int done = Family;
        Crack();
        Assert.Equal(Families[done - 1] + " toy 6", Find("Egg" + done).GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(1, Saved("RemovParentEgg" + done));
        // Going back takes 0.6 s; the reloaded EggsManager then lists only the three families
        // still open.
        Play("press BackButt", "wait 0.6");
        var eggs = Find("EggsManager").GetComponent<RandomEggsManager>().Eggs.Select(e => e.name).ToList();
        Assert.Equal(3, eggs.Count);
        Assert.DoesNotContain(Families[done - 1] + " egg", eggs);
    }

    [Fact]
    public void With_all_four_families_done_the_game_is_over_and_its_button_starts_afresh()
    {
        // With all four RemovParentEgg flags set, the boot goes straight to FinishGame with time
        // stopped. ResetGame clears the flags, checked here through family 1, and resumes time.
        Restart(AllFamilies(id => "RemovParentEgg" + id, 1));
        Assert.True(Find("FinishGame"));
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("Game_Over", Events);
        Play("press ResetGame");
        Assert.Equal(0, Saved("RemovParentEgg1"));
        Assert.False(Find("FinishGame"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void The_toy_list_shows_the_collected_toys_in_full_colour()
    {
        // Each family already holds toy 0, so cracking adds a second toy and RechToy becomes 2.
        Restart(AllFamilies(id => "IDToy" + id + 0, 1));
        Catch();
        Crack();
        Play("press Show_ListsToys", "wait 0.1");
        Assert.Equal(2, Find("ListToy_" + Family).GetComponent<Show_ListToys>().RechToy);
        for (int toy = 0; toy < 6; toy++)
            Assert.Equal(toy < 2 ? 1 : 0.3f, Image(toy.ToString() + Family).color.r, 3);
    }

    [Fact]
    public void At_the_third_opening_an_interstitial_shows_two_seconds_later()
    {
        // The seeded 2 becomes 3 at this boot. Catching keeps 3 and requests an interstitial,
        // which shows 2 s later and resets the count to 0.
        Restart(("ReachedEgg_Numbr", 2));
        Catch();
        Assert.Equal(3, Saved("ReachedEgg_Numbr"));
        Assert.Contains("ads: request interstitial", Printed);
        Play("wait 2.1");
        Assert.Contains("Interstitial_is_Showing", Events);
        Assert.Equal(0, Saved("ReachedEgg_Numbr"));
    }

    [Fact]
    public void Scene_1_shows_the_saved_egg_and_its_own_ads_and_goes_back()
    {
        Catch();
        int family = Family;
        Play("press LoadScene2", "wait 0.1");
        Assert.True(Find("Egg" + family) && Find("Canvas2"));
        Assert.False(Find("Canvas1"));
        // The event list must match exactly and in order, so any other event logged since the boot
        // fails the test.
        Assert.Equal(new[] { "Request_Banner", "Request_Interstitial", "Interstitial_is_Showing", "User_Close_Intesrtitial" }, Events);
        Assert.Contains("ads: interstitial shown: ca-app-pub-0000000000000000/0000000002", Printed);
        Play("press LoadScene1");
        Assert.True(Find("Canvas1"));
    }

    [Fact]
    public void Each_start_of_scene_0_is_counted()
    {
        // Each boot adds one: 1 after the first boot and 2 after one restart.
        Assert.Equal(1, Saved("ReachedEgg_Numbr"));
        Restart();
        Assert.Equal(2, Saved("ReachedEgg_Numbr"));
    }

    [Fact]
    public void From_the_third_opening_consent_hides_the_second_screen_until_given()
    {
        // The seeded 2 becomes 3, the third opening, and consent is still unset. The GDPR panel
        // holds back scene 2 until NonGDPR is pressed, and that press saves gdpr as 1.
        Restart(("gdpr2", 2));
        Catch();
        Assert.True(Find("GDPR"));
        Assert.False(Find("Scene2") || Find("Canvas2"));
        Play("press NonGDPR");
        Assert.True(Find("Scene2") && Find("Canvas2"));
        Assert.False(Find("GDPR"));
        Assert.Equal(1, Saved("gdpr"));
    }

    [Fact]
    public void From_the_sixth_opening_the_rating_prompt_asks_and_thanks()
    {
        // The helper seeds gdpr2 5, which the boot raises to 6, and gdpr 1, so only the rating
        // prompt appears.
        OpenRatingPrompt();
        Assert.True(Find("RateUsPanel"));
        Assert.False(Find("ManagerEggs"));
        Play("hover Star4");
        // Hovering the fourth of five stars fills 4/5 = 0.8.
        Assert.Equal(0.8f, Image("Stars").fillAmount);
        Play("press Onclick_3Star_orunder");
        Assert.True(Find("ThankYou"));
        Assert.False(Find("Stars"));
        Assert.Equal(1, Saved("DontOpen"));
        Assert.Contains("Rate_Us_3_Stars", Events);
        // The thank-you message stays 1.6 s, then the panel closes and the egg manager returns.
        Play("wait 1.6");
        Assert.False(Find("RateUsPanel"));
        Assert.True(Find("ManagerEggs"));
    }

    [Fact]
    public void Share_sends_the_text_through_the_chooser_and_rate_opens_the_store()
    {
        Play("press _Menu_0", "press OnAndroidTextSharingClick");
        // Sharing must print an ACTION_SEND intent of type text/plain, wrapped in a chooser, whose
        // extra text holds the store page address.
        Assert.Matches("startActivity .*createChooser.*ACTION_SEND.*text/plain.*EXTRA_TEXT = https://play.google.com/store/apps/details", Printed);
        Assert.Contains("Share_Your_Game", Events);
        Play("press RateUs");
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=", Printed);
    }

    [Fact]
    public void Mute_silences_every_sound_is_saved_and_pausing_saves_the_defaults()
    {
        // Muting sets the listener volume to 0, shows the check mark and saves Sound as 1. The
        // setting holds across the restart, and the next press unmutes.
        Play("press _Menu_0", "press MuteSounds");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Find("Chekmark"));
        Assert.Equal(1, Saved("Sound"));
        Restart();
        Assert.Equal(0, AudioListener.volume);
        Play("press _Menu_0", "press MuteSounds");
        Assert.Equal(1, AudioListener.volume);
        Assert.False(Find("Chekmark"));
        // Sound is muted again and AR is toggled just before the pause, yet after pausing Sound
        // and Arr read 2 and Banner reads 0.
        Play("press MuteSounds", "press AR_Off", "pause");
        Assert.Equal((2, 2, 0), (Saved("Sound"), Saved("Arr"), Saved("Banner")));
    }

    [Fact]
    public void Menus_stop_time_and_switch_the_second_screen_panels()
    {
        Play("press _Menu_0");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Find("Menu"));
        Play("press Resume_0");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Find("Menu"));
        Catch();
        // On the second screen the menu hides ManagerEggs and BackButt. Toys_List swaps the menu
        // for the list and PrevButt, and PrevButt brings back the egg view, the back button and
        // the menu button.
        Play("press _Menu");
        Assert.False(Find("ManagerEggs") || Find("BackButt"));
        Play("press Toys_List");
        Assert.True(Find("Toys_Lists") && Find("PrevButt"));
        Assert.False(Find("Menu"));
        Play("press PrevButt");
        Assert.False(Find("Toys_Lists"));
        Assert.True(Find("ManagerEggs") && Find("BackButt") && Find("MenuButton"));
    }

    [Fact]
    public void Reset_all_wipes_every_saved_value_and_delete_keys_only_the_save_keys()
    {
        PlayerPrefs.SetInt("save1", 1);
        PlayerPrefs.SetInt("save11", 1);
        // _deleKey clears only the save keys: save1 and save11 become 0 while gdpr2 keeps 1.
        // _ResetALL then wipes gdpr2 too.
        Play("press _Menu_0", "press _deleKey");
        Assert.Equal((0, 0, 1), (Saved("save1"), Saved("save11"), Saved("gdpr2")));
        Play("press _ResetALL");
        Assert.Equal(0, Saved("gdpr2"));
    }

    [Fact]
    public void The_AR_camera_survives_a_scene_reload_and_stays_the_only_one()
    {
        Restart(AllFamilies(id => "RemovParentEgg" + id, 1));
        var vuforia = Find("Vuforia");
        // ResetGame reloads the scene from the game-over state. The Vuforia object must be the
        // same instance afterwards and must be the only one in Engine.Objects.
        Play("press ResetGame");
        Assert.Same(vuforia, Find("Vuforia"));
        Assert.Single(Engine.Objects, o => o.name == "Vuforia");
    }
}
