// Does the engine's part: builds a scene, runs its frames, prints the screen and feeds taps.
// Usage: SCENE WIDTH HEIGHT LEVEL [X,Y ...], taps in pixels from the bottom-left corner.
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
if (args.Length < 4)
{
    Console.WriteLine("usage: SCENE WIDTH HEIGHT LEVEL [X,Y ...]");
    return 1;
}
Scenes.Register();
Screen.width = int.Parse(args[1]);
Screen.height = int.Parse(args[2]);
JControlledCar.currentlevel = int.Parse(args[3]);
Engine.Load(args[0]);
Engine.Run(2);
foreach (GameObject o in Engine.objects)
{
    string line = o.name + " position " + o.transform.position + " scale " + o.transform.localScale;
    if (o.guiTexture != null)
    {
        line += " rect " + o.guiTexture.GetScreenRect() + " alpha " + o.guiTexture.color.a;
    }
    Console.WriteLine(line);
}
foreach (var button in Engine.buttons)
{
    Console.WriteLine("button " + button.Key + " " + button.Value);
}
for (int i = 4; i < args.Length; i++)
{
    string[] xy = args[i].Split(',');
    Console.WriteLine("tap " + args[i]);
    Engine.Frame(new Vector2(float.Parse(xy[0]), float.Parse(xy[1])));
    Engine.Run(1);
}
return 0;
