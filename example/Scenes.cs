/*
 * Registers builders for three scene names with the engine, so that Engine.Load and the LoadLevel
 * calls scripts make can rebuild them. levels and Loading each get one object with their script;
 * levelfail gets fifteen GUITexture objects, a GameConfigs object and the levelfail script, whose
 * a1 and a2 get empty objects.
 */
using UnityEngine;

/// <summary>
/// The scenes the game's scripts load, built from their objects as the engine would load them.
/// </summary>
public static class Scenes {
    public static void Register()
    {
        Engine.scenes["levels"] = () => new GameObject("levels").AddComponent<levels>();
        Engine.scenes["levelfail"] = BuildLevelfail;
        Engine.scenes["Loading"] = () => new GameObject("Loading").AddComponent<Loading>();
    }

    static void BuildLevelfail()
    {
        string[] names = { "board", "close", "title", "home", "replay", "mgames", "BG", "completetext", "facebook", "innerbox", "lvltext", "leveltext", "lBorad", "google", "Achievements" };
        foreach (string name in names)
        {
            float width = name == "title" || name == "board" ? 256 : 128;
            new GameObject(name).AddComponent<GUITexture>().pixelInset = new Rect(0, 0, width, 128);
        }
        new GameObject("GameConfigs").AddComponent<GameConfigs>();
        levelfail screen = new GameObject("levelfail").AddComponent<levelfail>();
        screen.a1 = new GameObject("a1");
        screen.a2 = new GameObject("a2");
    }
}
