using UnityEngine;

/// <summary>
/// Holds the button sounds. Callers check GlobalVars.Instance.soundsOn before playing one.
/// </summary>
public class SoundsManager : MonoBehaviour
{
    public static SoundsManager the;

    public AudioSource buttonsSound;
    public AudioSource dealButtonSound;

    void Awake()
    {
        the = this;
    }
}
