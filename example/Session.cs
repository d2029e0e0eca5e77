using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using InControl;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One run of the player: what the host does around the scripts. It runs frames, delivers
/// clicks as the event system's raycast would, and reads what the screen shows.
/// </summary>
public class Session
{
    public const float FrameTime = 0.05f;

    /// <summary>
    /// The panels and effects that the screen can show.
    /// </summary>
    static readonly string[] Sights = { "InfoPanel", "OOCPanel", "LanguagePanel", "CreditsPanel", "VersionMenu", "ErrorMenu", "Fireball(Clone)", "Fire", "Explosion(Clone)" };

    Dictionary<string, string> shown = new Dictionary<string, string>();
    int pads;

    /// <summary>
    /// Starts the player afresh with its data in that folder and builds the load scene; every
    /// scene that the game loads is the table.
    /// </summary>
    public Session(string dataPath)
    {
        Engine.Reset();
        Application.persistentDataPath = dataPath;
        Engine.SceneLoader = sceneName => Scenes.Lobby();
        Scenes.Load();
    }

    /// <summary>
    /// Runs the loading until the table is there and has shown its first frame, or for five seconds.
    /// </summary>
    public void RunUntilLoaded()
    {
        for (int frame = 0; frame < 5 / FrameTime && MainGame.the == null; frame++)
        {
            Frame();
        }
        Frame();
    }

    public void Frame()
    {
        Engine.RunFrame(FrameTime);
    }

    public string Wait(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
        {
            Frame();
        }
        return null;
    }

    /// <summary>
    /// Pointer down, up and click on the object, while it is on screen with its collider enabled.
    /// </summary>
    public string Click(string name)
    {
        GameObject target = GameObject.Find(name);
        Collider collider = target == null ? null : target.GetComponent<Collider>();
        if (collider == null || !collider.enabled)
        {
            return name + " takes no click now";
        }
        var eventData = new PointerEventData();
        foreach (IPointerDownHandler handler in target.GetComponents<IPointerDownHandler>())
        {
            handler.OnPointerDown(eventData);
        }
        foreach (IPointerUpHandler handler in target.GetComponents<IPointerUpHandler>())
        {
            handler.OnPointerUp(eventData);
        }
        foreach (IPointerClickHandler handler in target.GetComponents<IPointerClickHandler>())
        {
            handler.OnPointerClick(eventData);
        }
        return null;
    }

    /// <summary>
    /// What a UI button's onClick does: a public method of a script on that object.
    /// </summary>
    public string Call(string name, string method, int? argument = null)
    {
        GameObject target = GameObject.Find(name);
        if (target == null)
        {
            return name + " is not on screen";
        }
        Type[] parameters = argument == null ? Type.EmptyTypes : new[] { typeof(int) };
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo found = script.GetType().GetMethod(method, parameters);
            if (found != null)
            {
                found.Invoke(script, argument == null ? null : new object[] { argument.Value });
                return null;
            }
        }
        return name + " has no " + method;
    }

    public string Hit(string name)
    {
        GameObject target = GameObject.Find(name);
        if (target == null)
        {
            return name + " is not on screen";
        }
        target.SendMessage("OnCollisionEnter", new Collision());
        return null;
    }

    /// <summary>
    /// A pad plugged in, or the last one pulled out.
    /// </summary>
    public string Pad(bool attach)
    {
        if (attach)
        {
            InputManager.AttachDevice(new InputDevice("Pad " + ++pads));
        }
        else if (InputManager.Devices.Count > 0)
        {
            InputManager.DetachDevice(InputManager.Devices.Last());
        }
        return null;
    }

    /// <summary>
    /// The texts on screen that changed since the last look, then the panels and effects shown.
    /// </summary>
    public string Screen()
    {
        var now = new Dictionary<string, string>();
        foreach (TextMesh text in UnityEngine.Object.FindObjectsOfType<TextMesh>())
        {
            now[text.name] = text.text;
        }
        foreach (TextMeshPro text in UnityEngine.Object.FindObjectsOfType<TextMeshPro>())
        {
            now[text.name] = text.text;
        }
        List<string> lines = now.Where(pair => !shown.TryGetValue(pair.Key, out string old) || old != pair.Value)
            .Select(pair => pair.Key + ": " + pair.Value.Replace("\n", " ")).ToList();
        lines.Add("showing: " + string.Join(", ", Sights.Where(sight => GameObject.Find(sight) != null)));
        shown = now;
        return string.Join(Environment.NewLine, lines);
    }
}
