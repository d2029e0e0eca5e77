/*
 * On press, opens the info panel and plays the button sound if enabled.
 */
using UnityEngine;

public class InfoButton : GameButton
{
    public override void PressAction()
    {
        MainGame.the.OpenInfoPanel(true);
        if (GlobalVars.Instance.soundsOn)
        { SoundsManager.the.buttonsSound.Play(); }
    }
}
