/*
 * On press, adds 20 credits and plays the button sound if enabled.
 */
using UnityEngine;

public class CreditPlusButton : GameButton
{
	public override void PressAction()
	{
		MainGame.the.ChangeCredit(20);

		if (GlobalVars.Instance.soundsOn)
		{ SoundsManager.the.buttonsSound.Play(); }
	}
}
