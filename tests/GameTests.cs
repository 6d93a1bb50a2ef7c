/*
 * Drives the game's scenes through the engine loop and checks what they print and where their
 * parts end up. Open sets the screen and level, loads a scene and runs its opening frames, and Tap
 * sends one tap plus a second of frames and returns what was printed. Engine and car state are
 * static, so each test loads its scene afresh, and the constructor redirects Console to a new
 * writer per test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one after another on the engine's single scene.
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Scenes.Register();
        Console.SetOut(output);
    }

    // Loads the scene as the example does and runs its frames, then forgets what they printed.
    void Open(string scene, int width, int height, float seconds)
    {
        Screen.width = width;
        Screen.height = height;
        // Open always sets level 3, so a test that needs another level must set currentlevel after
        // calling it.
        JControlledCar.currentlevel = 3;
        Engine.Load(scene);
        Engine.Run(seconds);
        output.GetStringBuilder().Clear();
    }

    string Tap(float x, float y)
    {
        Engine.Frame(new Vector2(x, y));
        Engine.Run(1);
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    static string Lines(params string[] lines)
    {
        return string.Concat(Array.ConvertAll(lines, l => l + Environment.NewLine));
    }

    static string ScreenRect(string name)
    {
        return GameObject.Find(name).guiTexture.GetScreenRect().ToString();
    }

    [Fact]
    public void LevelSelectLoadsLevel1AndNotLockedLevel2()
    {
        Open("levels", 1280, 720, 2);
        // Taps count from the bottom-left, and GUI.Button flips y against Screen.height, so y 600
        // on a 720-high screen lands 120 pixels below the top.
        Assert.Equal("", Tap(450, 600));
        Assert.Equal(Lines("LoadLevel LEVEL1"), Tap(250, 600));
    }

    [Fact]
    public void FailScreenEntranceSizesAndPlacesItsPartsAndStopsTheCar()
    {
        JControlledCar.started = true;
        Open("levelfail", 1920, 1080, 2);
        Assert.False(JControlledCar.started);
        Assert.Equal("(0, 0, 384, 192)", ScreenRect("title"));
        Assert.Equal("(883.2, 453.6, 384, 192)", ScreenRect("board"));
        Assert.Equal("(1123.2, 626.4, 128, 128)", ScreenRect("close"));
        Assert.Equal("(1286.4, 75.6, 192, 192)", ScreenRect("home"));
        Assert.Equal("(748.8, 216, 192, 192)", ScreenRect("replay"));
        Assert.Equal("(192, 54, 192, 192)", ScreenRect("mgames"));
        Assert.Equal("(0, 0, 1920, 1080)", ScreenRect("BG"));
        Assert.Equal(1, GameObject.Find("BG").guiTexture.color.a);
        Assert.Equal("(0.75, 0.75, 1)", GameObject.Find("a1").transform.localScale.ToString());
        Assert.Equal("(1.5, 1.5, 1)", GameObject.Find("a2").transform.localScale.ToString());
    }

    [Fact]
    public void FailScreenButtonsLoadTheirScenes()
    {
        Open("levelfail", 1920, 1080, 2);
        JControlledCar.currentlevel = 7;
        Assert.Equal("", Tap(10, 1070));
        Assert.Equal(Lines("LoadLevel Loading", "LoadLevel LEVEL3"), Tap(753, 221));
        Open("levelfail", 1920, 1080, 2);
        Assert.Equal(Lines("LoadLevel Menu"), Tap(1291, 81));
        Open("levelfail", 1920, 1080, 2);
        Assert.Equal(Lines("LoadLevel levelfailOld"), Tap(1128, 631));
    }

    [Fact]
    public void FailScreenAsksForOneAdASecondAfterStart()
    {
        // Run(0.9f) gives Math.Round(27) = 27 frames and Run(0.2f) 6 more, so the clock moves from
        // 0.9 s to 1.1 s after the load and crosses the one-second mark only in the second run.
        Open("levelfail", 1920, 1080, 0.9f);
        Assert.Equal("", output.ToString());
        Engine.Run(0.2f);
        Assert.Equal(Lines("ad shown"), output.ToString());
    }
}
