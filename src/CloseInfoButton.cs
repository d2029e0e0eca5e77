/*
 * Closes the info, OOC, language and credits panels and restores the normal sprite, after the hide
 * animation when an animator is set, then saves if the save flag is set.
 */
using UnityEngine;

public class CloseInfoButton : GameButton
{
    public Animator panelAnimator;

    public override void PressAction()
    {
        if(panelAnimator != null)
        {
            panelAnimator.Play("InfoPanelHide");
            // The half-second delay lets the hide animation play before the panels close.
            Invoke("ResetButton", 0.5f);
        }
        else
        {
            ResetButton();
        }

        if (GlobalVars.Instance.soundsOn)
        { SoundsManager.the.buttonsSound.Play(); }

        if(GlobalVars.Instance.SaveDataFlag) GlobalVars.Instance.SaveData();
    }

    void ResetButton()
    {
        MainGame.the.OpenInfoPanel(false);
        MainGame.the.OpenOOCPanel(false);
        MainGame.the.OpenLanguagePanel(false);
        MainGame.the.OpenCreditsPanel(false);
        normalSprite.SetActive(true);
        pressedSprite.SetActive(false);
    }
}
