/*
 * Returns to the lobby scene, first saving data when any plays have been counted.
 */
using UnityEngine;

public class MenuButton : GameButton
{
    public override void PressAction()
    {
   		if (GlobalVars.Instance.soundsOn)
        { SoundsManager.the.buttonsSound.Play(); }
        if (GlobalVars.Instance.SavePlays > 0)
        {
            // The count is reset and the flag set before SaveData runs.
            GlobalVars.Instance.SavePlays = 0; 
            GlobalVars.Instance.SaveDataFlag = true; 
            GlobalVars.Instance.SaveData();
        }

        Application.LoadLevel("lobby");
    }
}
