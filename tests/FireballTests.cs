/*
 * Follows one fireball. It appears between 1.9 s and 2.1 s, parented to the launcher and rising at
 * 6. Only one flies at a time. A hit destroys it, detaches its first child, which lives about two
 * more seconds, and shows an explosion that later disappears.
 */
using UnityEngine;
using Xunit;

public class FireballTests : GameTest
{
    [Fact]
    public void OneFireballAtATimeAndACollisionExplodesAndRearms()
    {
        Launch();
        Transform launcher = GameObject.Find("Launcher").transform;
        session.Wait(1.9f);
        Assert.False(Shows("Fireball(Clone)"));
        session.Wait(0.2f);
        GameObject fireball = GameObject.Find("Fireball(Clone)");
        Assert.Same(launcher, fireball.transform.parent);
        Assert.Equal(6f, fireball.GetComponent<Rigidbody>().velocity.y);
        session.Wait(2f);
        // Two seconds later the launcher still has one child, so no second fireball was fired.
        Assert.Equal(1, launcher.childCount);

        GameObject fire = fireball.transform.GetChild(0).gameObject;
        session.Hit("Fireball(Clone)");
        session.Frame();
        // Unity's overloaded == reports a destroyed object as null, which Assert.Null's reference
        // check would miss.
        Assert.True(fireball == null);
        Assert.Null(fire.transform.parent);
        Assert.True(Shows("Explosion(Clone)"));
        session.Wait(1.9f);
        Assert.False(fire == null);
        session.Wait(0.2f);
        Assert.True(fire == null);
        Assert.True(Shows("Explosion(Clone)"));
        // Back to one child after the explosion: the launcher has rearmed.
        Assert.Equal(1, launcher.childCount);
        session.Wait(2f);
        Assert.False(Shows("Explosion(Clone)"));
    }
}
