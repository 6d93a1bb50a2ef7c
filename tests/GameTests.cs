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

    [Fact]
    public void LevelSelectLoadsLevel1AndNotLockedLevel2()
    {
        Open("levels", 1280, 720, 2);
        Assert.Equal("", Tap(450, 600));
        Assert.Equal(Lines("LoadLevel LEVEL1"), Tap(250, 600));
    }
}
