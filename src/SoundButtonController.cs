/*
 * Toggles the global sound flag, marks data for saving and shows the matching indicator.
 */
using UnityEngine;

public class SoundButtonController : GameButton
{


	public GameObject		SFXOn;
	public GameObject		SFXOff;


	public override void PressAction()
	{
		GlobalVars.Instance.SaveDataFlag = true; 
		GlobalVars.Instance.soundsOn = !GlobalVars.Instance.soundsOn;

		SFXOn.SetActive(GlobalVars.Instance.soundsOn);
    	SFXOff.SetActive(!GlobalVars.Instance.soundsOn);
		// Uses the new value, so the click sound plays only when turning sound on.
		if( GlobalVars.Instance.soundsOn)
		{
			SoundsManager.the.buttonsSound.Play();
		}
	}

	
}
