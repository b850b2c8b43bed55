/*
 * Plays each feature of the game through play: the tests run frames with wait or typed commands,
 * then check the scene's objects, the scripts' static fields, PlayerPrefs and the log lines a
 * command returns. start, spawn, text and catch_animal come from scene_test. Several tests set a
 * giroscope static field before waiting, to reach a state sooner. PlayerPrefs is written to a file
 * and Engine.reset leaves it alone, so saved values carry from one game to the next.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test for each job of the game, played through the example's scene.</summary>
public class jobs : scene_test
{
    [Fact]
    public void camera_backdrop_plays_and_scales_with_the_screen_shape()
    {
        start();
        GameObject backdrop = play.find("backdrop");
        Assert.True(Assert.IsType<WebCamTexture>(backdrop.GetComponent<Renderer>().material.mainTexture).isPlaying);
        // The backdrop's z scale follows the screen shape: 0.61 at the default 1080x1920 and 0.85
        // after 1536x2048, once 0.1 s (3 frames) lets the scripts run.
        Assert.Equal(0.61f, backdrop.transform.localScale.z);
        play.command("screen 1536 2048");
        play.wait(0.1f);
        Assert.Equal(0.85f, backdrop.transform.localScale.z);
    }

    [Fact]
    public void view_follows_the_gyroscope()
    {
        start();
        play.aim(10f, 100f);
        // aim sets the attitude that puts the camera at pitch 10 yaw 100; giroscope's rotX and
        // rotY must match within 0.01 degree.
        play.wait(0.1f);
        Assert.Equal(10f, giroscope.rotX, 0.01f);
        Assert.Equal(100f, giroscope.rotY, 0.01f);
    }

    [Fact]
    public void radar_pings_with_sound_ripple_and_the_far_hint()
    {
        start();
        giroscope.timein = 40f;
        // 5 s is 150 frames; the answer carries every log line those frames wrote, so the ping is
        // in it.
        string heard = play.command("wait 5");
        Assert.Contains("heard: ping", heard);
        // The ripple is a clone of the radar_effect prefab placed under radar_line.
        Assert.Contains(Engine.scene, o => o.name == "radar_effect(Clone)" && o.transform.parent == play.find("radar_line").transform);
        Assert.Equal("Keep search...", text("text_now"));
    }

    [Fact]
    public void animal_appears_when_the_countdown_ends()
    {
        start();
        GameObject animal = spawn(10f, 100f);
        Assert.True(animal.activeInHierarchy);
        // The animal's world yaw must equal the yaw given to spawn.
        Assert.Equal(100f, animal.transform.rotation.eulerAngles.y, 0.01f);
        Assert.Equal("You met the animal", text("text_now"));
    }

    [Fact]
    public void bonus_ball_comes_from_a_radar_roll_and_a_tap_adds_a_ball()
    {
        start();
        giroscope.poketball = 1;
        giroscope.timein = 10000f;
        // The bonus ball comes by chance, so the loop waits in 0.2 s steps (6 frames) up to 3000
        // times, and the assert after it fails if the ball never came.
        for (int i = 0; i < 3000 && !play.shown("pball"); i++) play.wait(0.2f);
        Assert.True(play.shown("pball"));
        // tap finds the shown clone pball(Clone); its OnMouseDown raises the count and destroys
        // the clone at the end of that frame, so the clone is gone before the checks.
        play.command("tap pball");
        Assert.Equal(2f, giroscope.poketball);
        Assert.Equal(2f, PlayerPrefs.GetFloat("poketballs"));
        Assert.False(play.shown("pball"));
        Assert.True(giroscope.poket_ball_spawn_active);
    }

    [Fact]
    public void radar_marker_turns_to_the_animal_and_only_an_aimed_ball_is_live()
    {
        start();
        spawn(0f, 100f);
        play.aim(10f, 120f);
        play.wait(0.1f);
        // 340 is -20 in the 0..360 range of eulerAngles: the animal's yaw 100 less the view's 120.
        Assert.Equal(340f, play.find("targetpoint_on_radar").transform.localRotation.eulerAngles.y, 0.01f);
        Assert.False(play.shown("button_ball_active"));
        // Aimed 20 degrees off, the deactive button is the one shown, and tapping it logs heard:
        // error.
        Assert.Contains("heard: error", play.command("tap button_ball_deactive"));
        play.aim(10f, 100f);
        play.wait(0.1f);
        Assert.True(play.shown("button_ball_active"));
    }

    [Fact]
    public void held_ball_catches_the_animal_and_the_card_names_it()
    {
        start();
        GameObject caught = spawn(0f, 100f);
        play.aim(10f, 100f);
        play.wait(0.1f);
        play.command("tap button_ball_active");
        // 3.6 s is 108 frames: the animal is gone and the explosion shows, but the card needs 1.6
        // s (48 frames) more.
        play.wait(3.6f);
        Assert.DoesNotContain(caught, Engine.scene);
        Assert.True(play.shown("explosion"));
        Assert.False(play.shown("panel_cat_description"));
        play.wait(1.6f);
        int number = play.giro.n + 1;
        Assert.True(play.shown("panel_cat_description"));
        Assert.Equal(game.animals[play.giro.n], text("text_cat_name"));
        // Sprites are placeholders named after their fields, so the card's picture is cat plus the
        // animal's 1-based number in two digits, cat01 for the first.
        Assert.Equal("cat" + number.ToString("00"), play.find("image_cat").GetComponent<Image>().sprite.name);
        Assert.Equal("Add to the collection", text("text_check_collection"));
        Assert.Equal(2f, giroscope.poketball);
    }

    [Fact]
    public void ok_adds_the_animal_to_the_collection_resumes_and_asks_for_an_ad()
    {
        catch_animal();
        string answer = play.command("tap button_ok");
        // The key names the animal by its 1-based number in two digits, as the sprite does.
        Assert.True(PlayerPrefs.HasKey("cat_save_" + (play.giro.n + 1).ToString("00")));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(play.shown("panel_cat_description"));
        Assert.Contains("ad shown: interstitial", answer);
    }

    [Fact]
    public void collection_menu_pauses_and_shows_found_animals_their_description_and_back()
    {
        // Saved before start, so the game reads the second animal, Rabbit, as found.
        PlayerPrefs.SetFloat("cat_save_02", 1);
        start();
        play.command("tap button_menu");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("x 3", text("text_coins"));
        // At the default 1080x1920 screen only the phone grid is shown.
        Assert.True(play.shown("panel_center_iphone") && !play.shown("panel_center_ipad"));
        // Animal 2 is saved, so its button shows; animal 1 is not, so its no_cat placeholder shows
        // instead.
        Assert.True(play.shown("button_cat2_ph") && !play.shown("no_cat2_ph"));
        Assert.True(play.shown("no_cat1_ph") && !play.shown("button_cat1_ph"));
        play.command("tap button_cat2_ph");
        Assert.True(play.shown("panel_description"));
        Assert.Equal("Rabbit", text("text_name"));
        play.command("tap button_description_close");
        Assert.True(play.shown("panel_center_iphone") && !play.shown("panel_description"));
        Assert.Contains("ad shown: interstitial", play.command("tap button_back"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(play.shown("panel_menu_collection"));
    }

    [Fact]
    public void rating_prompt_comes_from_the_third_opening_and_yes_opens_the_store_once()
    {
        start();
        // This seed rolls the prompt's 1 in 4 on an opening before the third, which must not ask.
        UnityEngine.Random.InitState(2);
        int openings = 0;
        // Each turn closes the menu left open by the turn before, then opens it again; the loop
        // stops when the prompt shows or after 100 openings.
        while (openings < 100 && !play.shown("panel_please_rate"))
        {
            if (openings > 0) play.command("tap button_back");
            play.command("tap button_menu");
            openings++;
        }
        // The prompt must first show on the third opening or later.
        Assert.InRange(openings, 3, 99);
        Assert.Contains("opened: market://details?id=", play.command("tap button_rate_yes"));
        Assert.False(play.shown("panel_please_rate"));
        // After yes, thirty more openings never show the prompt again.
        for (int i = 0; i < 30; i++)
        {
            play.command("tap button_back");
            play.command("tap button_menu");
            Assert.False(play.shown("panel_please_rate"));
        }
    }

    [Fact]
    public void video_ad_button_shows_a_video_ad()
    {
        start();
        play.command("tap button_menu");
        Assert.Contains("ad shown: rewardedVideo", play.command("tap button_video_ads"));
    }

    [Fact]
    public void privacy_policy_button_opens_its_page()
    {
        start();
        play.command("tap button_menu");
        Assert.Contains("opened: https://policy.example/pocket_animals_go/privacy", play.command("tap button_private_policy"));
    }

    [Fact]
    public void collection_taps_ask_for_an_interstitial_one_time_in_three()
    {
        PlayerPrefs.SetFloat("cat_save_01", 1);
        start();
        play.command("tap button_menu");
        int ads = 0;
        // Thirty rounds of opening and closing a description make sixty taps; an ad on about one
        // tap in three gives around twenty, and the range allows for chance.
        for (int i = 0; i < 30; i++)
        {
            if (play.command("tap button_cat1_ph").Contains("ad shown: interstitial")) ads++;
            if (play.command("tap button_description_close").Contains("ad shown: interstitial")) ads++;
        }
        Assert.InRange(ads, 10, 30);
    }

    [Fact]
    public void intro_hides_the_ball_buttons_until_its_button_closes_it()
    {
        // No start here: this first wait runs intro's Start, which shows its panel and sets
        // start_intro.
        play.wait(0.1f);
        Assert.True(intro.start_intro);
        Assert.True(play.shown("panel_intro"));
        Assert.False(play.shown("button_ball_active") || play.shown("button_ball_deactive"));
        play.command("tap button_intro");
        Assert.False(intro.start_intro || play.shown("panel_intro"));
        Assert.True(play.shown("button_ball_deactive"));
    }

    [Fact]
    public void progress_is_kept_between_starts()
    {
        catch_animal();
        string found = "button_cat" + (play.giro.n + 1) + "_ph";
        play.command("tap button_ok");
        play.command("tap button_menu");
        // A new game clears the Engine's scene and log but not PlayerPrefs, whose values sit in a
        // file, so the catch and the found animal carry over.
        play = new game();
        start();
        Assert.Equal("x 2", text("text_pokeball"));
        play.command("tap button_menu");
        Assert.True(play.shown(found));
        Assert.Equal(2f, PlayerPrefs.GetFloat("rate_newgame"));
    }
}
