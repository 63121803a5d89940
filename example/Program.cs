// The start: Unity is not here, so this does the engine's part for the first scene, the main menu. It builds the
// scene's objects as the scene holds them, runs frames and prints what each one drew, and passes typed input in:
// "click X Y" (a mouse click at that screen point), "key NAME" (a KeyCode, e.g. key Escape), or an empty line.
using System;
using UnityEngine;

new GameObject("AdsManager").AddComponent<AdsManager>();
new GameObject("MainMenu").AddComponent<MainMenuNew>();
Engine.Frame();
Show();
string line;
while (Engine.Scene == null && !Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 3 && words[0] == "click" && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y))
        Engine.Click(x, y);
    else if (words.Length == 2 && words[0] == "key" && Enum.TryParse<KeyCode>(words[1], out var key))
        Engine.Tap(key);
    else if (words.Length != 0)
    {
        Console.WriteLine("type: click X Y | key NAME | an empty line for one more frame");
        continue;
    }
    Engine.Frame();
    Show();
}
if (Engine.Scene != null)
    Console.WriteLine("scene asked for: " + Engine.Scene);
if (Engine.QuitRequested)
    Console.WriteLine("the game quit");

static void Show()
{
    Console.WriteLine("-- frame");
    foreach (var drawn in Engine.Drawn)
        Console.WriteLine(drawn);
}
