/*
 * Checks controller attach and detach after a return to the lobby. It counts the console lines and
 * the change events, checks which device is active, and times the private flag that marks the
 * applet as pending.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ControllerTests : GameTest
{
    [Fact]
    public void AttachAndDetachAreLoggedRaiseTheChangeAndAskForTheAppletOnceABurst()
    {
        Launch();
        // Back to the lobby, which builds the prefab again: only the first copy may listen.
        session.Click("Menu");
        session.Frame();
        int changes = 0;
        Globals.OnControllerChange += changed => changes++;
        InControlPrefab prefab = Find<InControlPrefab>("InControl");
        // The pending flag is private, so reflection reads it from the prefab found by name.
        FieldInfo appletPending = typeof(InControlPrefab).GetField("willShowControllerApplet", BindingFlags.Instance | BindingFlags.NonPublic);
        TextWriter console = Console.Out;
        var log = new StringWriter();
        // Console output is captured so that the log lines can be counted. The finally block
        // restores it even if a Pad call throws.
        Console.SetOut(log);
        try
        {
            session.Pad(true);
            session.Pad(true);
            session.Pad(false);
        }
        finally
        {
            Console.SetOut(console);
        }

        // Splitting on the text and subtracting one counts the matches. The second attach of Pad 1
        // must log as switched, not as attached again.
        Assert.Equal(1, log.ToString().Split("Attached: Pad 1").Length - 1);
        Assert.Contains("Switched: Pad 1", log.ToString());
        Assert.Contains("Attached: Pad 2", log.ToString());
        Assert.Contains("Detached: Pad 2", log.ToString());
        // Exactly three changes for three Pad calls; a second listening prefab copy would raise
        // more.
        Assert.Equal(3, changes);
        Assert.Equal("Pad 1", InControl.InputManager.ActiveDevice.Name);
        Assert.True((bool)appletPending.GetValue(prefab));
        // The flag is still set 0.15 s after the burst and gone by 0.25 s, so it clears between
        // those times.
        session.Wait(0.15f);
        Assert.True((bool)appletPending.GetValue(prefab));
        session.Wait(0.1f);
        Assert.False((bool)appletPending.GetValue(prefab));
    }
}
