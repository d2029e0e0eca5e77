/*
 * Keeps the sound and music on/off indicator pairs in step with the global flags and starts or
 * stops the music sources to match. Awake syncs indicators and audio once, while OnEnable re-syncs
 * only the indicators whenever the object is enabled. The toggle handlers flip a flag, mark data
 * for saving and refresh their pair, and only the music toggle touches audio.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SettingsUIController : MonoBehaviour {

    public GameObject		SFXOn;
    public GameObject		SFXOff;

    public GameObject		MusicOn;
    public GameObject		MusicOff;

    public AudioSource      myMusic;
    public List<AudioSource> SecondarySounds;

    void Awake () 
    {
    	// set active/notactive buttons
    	SFXOn.SetActive(GlobalVars.Instance.soundsOn);
    	SFXOff.SetActive(!GlobalVars.Instance.soundsOn);

    	MusicOn.SetActive(GlobalVars.Instance.musicOn);
    	MusicOff.SetActive(!GlobalVars.Instance.musicOn);

        // Secondary sounds are handled only when myMusic is assigned; otherwise no source is
        // started or stopped.
        if (myMusic != null)
        {
            if (GlobalVars.Instance.musicOn)
            {
                myMusic.Play();
                // The null and count checks let an unset or empty list be skipped.
                if (SecondarySounds != null && SecondarySounds.Count > 0)
                {
                    for (int i = 0; i < SecondarySounds.Count; i++)
                    {
                        SecondarySounds[i].Play();
                    }
                }
            }
            else
            {
                myMusic.Stop();
                if (SecondarySounds != null && SecondarySounds.Count > 0)
                {
                    for (int i = 0; i < SecondarySounds.Count; i++)
                    {
                        SecondarySounds[i].Stop();
                    }
                }
            }
        }
    }

    void OnEnable()
    {
        // Audio is not touched here, so re-enabling the panel leaves playback as it is.
        SFXOn.SetActive(GlobalVars.Instance.soundsOn);
        SFXOff.SetActive(!GlobalVars.Instance.soundsOn);

        MusicOn.SetActive(GlobalVars.Instance.musicOn);
        MusicOff.SetActive(!GlobalVars.Instance.musicOn);
    }

    public void OnCloseButtonClick()
    {
    }

    public void OnEnterCodeButtonClick()
    {
    }

    public void OnLanguageButtonClick()
    {
    	// Opening the panel goes through MainGame; CloseInfoButton closes it again.
    	MainGame.the.OpenLanguagePanel (true);
    }
    
    public void OnCreditsButtonClick()
    {
        MainGame.the.OpenCreditsPanel(true);
    }

    public void SoundToggleClick() {

        // This only marks data for saving; the save happens when the flag is checked, as in
        // CloseInfoButton.
        GlobalVars.Instance.SaveDataFlag = true; 
    	GlobalVars.Instance.soundsOn = !GlobalVars.Instance.soundsOn;

    	// Refreshes the indicator right after the flip so it shows the new value.
    	SFXOn.SetActive(GlobalVars.Instance.soundsOn);
    	SFXOff.SetActive(!GlobalVars.Instance.soundsOn);
    	
    }

    public void MusicToggleClick() {

        GlobalVars.Instance.SaveDataFlag = true; 
    	GlobalVars.Instance.musicOn = !GlobalVars.Instance.musicOn;

    	MusicOn.SetActive(GlobalVars.Instance.musicOn);
    	MusicOff.SetActive(!GlobalVars.Instance.musicOn);


        // Same play/stop logic as Awake, run right after the flip so music follows the new setting
        // at once.
        if (myMusic != null)
        {
            if (GlobalVars.Instance.musicOn)
            {
                myMusic.Play();
                if (SecondarySounds != null && SecondarySounds.Count > 0)
                {
                    for (int i = 0; i < SecondarySounds.Count; i++)
                    {
                        SecondarySounds[i].Play();
                    }
                }
            }
            else
            {
                myMusic.Stop();
                if (SecondarySounds != null && SecondarySounds.Count > 0)
                {
                    for (int i = 0; i < SecondarySounds.Count; i++)
                    {
                        SecondarySounds[i].Stop();
                    }
                }
            }
        }
    	
    }

}
