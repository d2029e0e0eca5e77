using System;
using System.Globalization;
using UnityEngine;

// The host: starts the player on the load scene, runs it to the table, then plays the lines typed
// on standard input, one frame after each, and prints what the screen shows.
var session = new Session(args.Length > 0 ? args[0] : Application.persistentDataPath);
session.RunUntilLoaded();
Console.WriteLine(session.Screen());
const string Usage = "commands: click NAME | call NAME METHOD [INT] | hit NAME | pad attach | pad detach | wait SECONDS";
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    Console.WriteLine("> " + line);
    string note;
    try
    {
        note = words[0] switch
        {
            "click" when words.Length == 2 => session.Click(words[1]),
            "call" when words.Length == 3 => session.Call(words[1], words[2]),
            "call" when words.Length == 4 => session.Call(words[1], words[2], int.Parse(words[3])),
            "hit" when words.Length == 2 => session.Hit(words[1]),
            "pad" when words.Length == 2 => session.Pad(words[1] == "attach"),
            "wait" when words.Length == 2 => session.Wait(float.Parse(words[1], CultureInfo.InvariantCulture)),
            _ => Usage,
        };
    }
    catch (Exception e)
    {
        note = (e.InnerException ?? e).Message;
    }
    if (note != null)
    {
        Console.WriteLine(note);
    }
    session.Frame();
    Console.WriteLine(session.Screen());
}
if (!Engine.QuitRequested)
{
    // The input has ended: the player quits, which writes PlayerPrefs.
    Application.Quit();
}
