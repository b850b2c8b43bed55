using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets the example's scene afresh, with its own PLAYERPREFS_FILE and a fixed seed: the
/// scripts keep their state in static fields, so the tests run one at a time.
/// </summary>
public abstract class scene_test
{
    protected game play;

    protected scene_test()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
        UnityEngine.Random.InitState(5);
        play = new game();
    }

    /// <summary>Runs the first frames and closes the intro.</summary>
    protected void start()
    {
        play.wait(0.1f);
        play.command("tap button_intro");
    }

    /// <summary>Ends the countdown while the camera looks at that pitch and yaw; the animal appears.</summary>
    protected GameObject spawn(float pitch, float yaw)
    {
        play.aim(pitch, yaw);
        play.wait(0.1f);
        giroscope.timein = 0f;
        play.wait(game.frame_time);
        return play.find(game.animals[play.giro.n] + "(Clone)");
    }

    /// <summary>An animal appears ahead, the player aims at it and holds the ball until the card opens.</summary>
    protected void catch_animal()
    {
        start();
        spawn(0f, 100f);
        play.aim(10f, 100f);
        play.wait(0.1f);
        play.command("tap button_ball_active");
        play.wait(5.2f);
    }

    protected string text(string name) => play.find(name).GetComponent<UnityEngine.UI.Text>().text;
}
