/*
 * Deals cards when pressed or clicked, and disables its collider and highlight while the game is
 * in either dealing state.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DealButton : GameButton, IPointerClickHandler , IPointerDownHandler
															, IPointerUpHandler
{ 
	/// <summary>
	/// A UI pointer click runs the same deal action as a press.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		PressAction();
	}
		
	public void OnPointerDown(PointerEventData eventData)
	{
	}

	public void OnPointerUp(PointerEventData eventData)
	{
	}

	public override void PressAction()
    {
        MainGame.the.DealCards();

        if (GlobalVars.Instance.soundsOn)
        { SoundsManager.the.dealButtonSound.Play(); }
    }

    public void Update()
    {
        if (MainGame.the.gameState == MainGame.STATE_DEALING ||
            MainGame.the.gameState == MainGame.STATE_DEALING2)
        {
            // Blocks new deals while dealing; base Update is called last, after these flags are
            // set.
            buttonCollider.enabled = false;
            highlightEnabled = false;
        }
        else
        {
            buttonCollider.enabled = true;
            highlightEnabled = true;
        }

        base.Update();
    }

}
