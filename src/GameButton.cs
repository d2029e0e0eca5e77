using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Base of the table's buttons: pressed on pointer down, PressAction on pointer up. A click
/// reaches the button only while its collider is enabled.
/// </summary>
public abstract class GameButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject normalSprite;
    public GameObject pressedSprite;
    public Collider buttonCollider;
    public bool highlightEnabled = true;

    private bool pressed;

    public abstract void PressAction();

    public void OnPointerDown(PointerEventData eventData)
    {
        pressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressed = false;
        PressAction();
    }

    public void Update()
    {
        // The pressed sprite shows only while the button is held and highlighting is on.
        bool showPressed = pressed && highlightEnabled;
        normalSprite.SetActive(!showPressed);
        pressedSprite.SetActive(showPressed);
    }
}
