using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one world per process: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the player afresh, through the example's host, on its own data folder.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Directory.CreateTempSubdirectory("poker").FullName;
    protected Session session;

    protected static GlobalVars Globals
    {
        get { return GlobalVars.Instance; }
    }

    /// <summary>
    /// A launch of the game on this test's data, run to the table.
    /// </summary>
    protected Session Launch()
    {
        session = new Session(dataPath);
        session.RunUntilLoaded();
        return session;
    }

    /// <summary>
    /// The player quits, as at the end of a run, which writes PlayerPrefs.
    /// </summary>
    protected static void Quit()
    {
        Application.Quit();
    }

    protected static bool Shows(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<TextMesh>().text;
    }

    protected static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public void Dispose()
    {
        Engine.Reset();
        Directory.Delete(dataPath, true);
    }
}
