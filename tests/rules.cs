/*
 * Drives a fresh copy of the scene through aim, wait and tap commands, then checks giroscope's
 * static fields, which panels are shown and label texts. Some tests write PlayerPrefs keys before
 * start so the game reads them as it loads. Two tests build a second game partway through to begin
 * again.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on: their branches, bounds and error paths.</summary>
public class rules : scene_test
{
    [Fact]
    public void without_a_gyroscope_the_view_stays_and_the_animal_is_always_in_view()
    {
        play.command("gyro off");
        start();
        spawn(40f, 200f);
        // Spawn aimed at yaw 200, yet with the gyroscope off rotY stays at zero.
        Assert.Equal(0f, giroscope.rotY);
        Assert.True(play.shown("button_ball_active"));
        Assert.Equal(0f, play.find("targetpoint_on_radar").transform.localRotation.eulerAngles.y);
    }

    [Fact]
    public void radar_hints_follow_the_time_left_medium_then_near()
    {
        start();
        // 16.5 seconds left minus the 5 waited leaves 11.5, which gives the medium hint; 6 minus 5
        // leaves 1, which gives the near hint.
        giroscope.timein = 16.5f;
        play.wait(5f);
        Assert.Equal("Animal is somewhere near...", text("text_now"));
        play = new game();
        start();
        giroscope.timein = 6f;
        play.wait(5f);
        Assert.Equal("Animal just near...", text("text_now"));
    }

    [Fact]
    public void without_a_ball_the_animal_is_put_off_by_2_to_14_seconds()
    {
        start();
        giroscope.poketball = 0;
        for (int i = 0; i < 50; i++)
        {
            giroscope.timein = 0f;
            play.wait(game.frame_time);
            // The lower bound is one frame below 2 because the new delay may already have counted
            // down for a frame.
            Assert.InRange(giroscope.timein, 2f - game.frame_time, 14f);
        }
        // With no balls, no animal appears, but cat_active stays true.
        Assert.Null(GameObject.FindGameObjectWithTag("cats"));
        Assert.True(giroscope.cat_active);
    }

    [Fact]
    public void aim_window_is_3_to_25_degrees_below_and_8_either_side_of_the_animal()
    {
        start();
        spawn(0f, 100f);
        (float pitch, float yaw, bool live)[] aims =
        {
            (2f, 100f, false), (4f, 100f, true), (24f, 100f, true), (26f, 100f, false),
            (10f, 91f, false), (10f, 93f, true), (10f, 107f, true), (10f, 109f, false),
        };
        // The animal sits at pitch 0 and yaw 100. Pitches 4 and 24 fall inside 3 to 25, while 2
        // and 26 fall outside. Yaws 93 and 107 are within 8 degrees, while 91 and 109 are 9 off.
        foreach (var aim in aims)
        {
            play.aim(aim.pitch, aim.yaw);
            play.wait(0.1f);
            Assert.Equal(aim.live, play.shown("button_ball_active"));
        }
    }

    [Fact]
    public void looking_away_cancels_the_catch_and_a_new_press_is_needed()
    {
        start();
        GameObject animal = spawn(0f, 100f);
        play.aim(10f, 100f);
        play.wait(0.1f);
        play.command("tap button_ball_active");
        play.wait(2f);
        // Turning 40 degrees away partway through the hold cancels it. The later 6-second wait is
        // longer than the 5.2 seconds a catch needs, so a card would have opened had the hold
        // resumed.
        play.aim(10f, 140f);
        play.wait(0.5f);
        play.aim(10f, 100f);
        play.wait(6f);
        Assert.Contains(animal, Engine.scene);
        Assert.False(play.shown("panel_cat_description"));
        Assert.Equal(3f, giroscope.poketball);
        Assert.True(play.shown("button_ball_active"));
    }

    [Fact]
    public void card_says_when_the_animal_is_already_in_the_collection()
    {
        // Marks every animal, as in cat_save_03, so whichever one appears is already collected.
        for (int number = 1; number <= game.animals.Length; number++) PlayerPrefs.SetFloat("cat_save_" + number.ToString("00"), 1);
        catch_animal();
        Assert.Equal("It is already in the collection", text("text_check_collection"));
    }

    [Fact]
    public void tablet_screen_shows_the_tablet_grid()
    {
        PlayerPrefs.SetFloat("cat_save_03", 1);
        play.command("screen 1536 2048");
        start();
        play.command("tap button_menu");
        Assert.True(play.shown("panel_center_ipad") && !play.shown("panel_center_iphone"));
        // Only animal 3 is saved, so its pad button shows while animal 1 shows its placeholder.
        Assert.True(play.shown("button_cat3_pad") && play.shown("no_cat1_pad"));
    }

    [Fact]
    public void rating_no_closes_the_prompt_and_it_never_comes_back_even_after_a_new_start()
    {
        start();
        for (int i = 0; i < 100 && !play.shown("panel_please_rate"); i++)
        {
            play.command("tap button_back");
            play.command("tap button_menu");
        }
        string answer = play.command("tap button_rate_no");
        // Refusing must open nothing, so the command's reply has no "opened:".
        Assert.DoesNotContain("opened:", answer);
        Assert.False(play.shown("panel_please_rate"));
        play = new game();
        start();
        for (int i = 0; i < 30; i++)
        {
            play.command("tap button_menu");
            Assert.False(play.shown("panel_please_rate"));
            play.command("tap button_back");
        }
    }
}
