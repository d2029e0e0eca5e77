/*
 * On press, changes the bet by betChangeDirection and plays the button sound if sounds are on.
 */
using UnityEngine;

public class BetButton : GameButton
{
    public int betChangeDirection = 1;

    public override void PressAction()
    {
        MainGame.the.ChangeBet(betChangeDirection);

        if (GlobalVars.Instance.soundsOn)
        { SoundsManager.the.buttonsSound.Play(); }
    }
}
