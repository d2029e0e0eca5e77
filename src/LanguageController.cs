/*
 * Fills the scene's pay table, settings, out-of-credits, deal, win and hold labels with strings
 * from LanguageMgr for the language stored in GlobalVars. OnEnable and SwitchLanguage both go
 * through SetText, which first switches LanguageMgr to that language and then copies its strings
 * into every label.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class LanguageController : MonoBehaviour
{
    public TextMesh PayTablenormal;
    public TextMesh PayTablepressed;
    public TextMesh PayTableselect;

    public TextMesh[] PayTableentries;
    /// <summary>
    /// Lines up one to one with PayTableentries by index, so entry i gets multiplier i; the loop
    /// below reads it up to PayTableentries.Length.
    /// </summary>
    int[] prizeMultipliers = new int[] { 1, 2, 3, 5, 8, 10, 50, 100, 500 };

    public TextMesh Settings;
    public TextMeshPro Languages;
    public TextMesh OutOfCredits;
    public TextMesh OutOfCreditsText;

    public TextMesh PressDealText;

    public TextMeshPro DealText;
    public TextMesh winText;
    public List<TextMeshPro> Holds;
    public static LanguageController _instance;
    public static LanguageController Instance { get { return _instance; } }

    private void Awake()
    {
        // Each Awake overwrites this, so Instance returns the most recently awakened object.
        _instance = this;
    }

    private void OnEnable()
    {
        SetText();
    }


    public void SwitchLanguage( int langType )
    {
        // The int must match a LanguageType value; it is stored before SetText, which reads it
        // back.
        GlobalVars.Instance.LANGUAGE = ( LanguageMgr.LanguageType ) langType;
        SetText();
        GlobalVars.Instance.SaveDataFlag = true;
    }

    public void SetText()
    {
        LanguageMgr.Instance.ChangeLanguage( GlobalVars.Instance.LANGUAGE );
        PayTablenormal.text = LanguageMgr.Instance.PayTable;
        PayTablepressed.text = LanguageMgr.Instance.PayTable;
        PayTableselect.text = LanguageMgr.Instance.PayTable;

        PayTableentries[0].text = LanguageMgr.Instance.JacksorBetter;
        PayTableentries[1].text = LanguageMgr.Instance.TwoPairs;
        PayTableentries[2].text = LanguageMgr.Instance.ThreeofaKind;
        PayTableentries[3].text = LanguageMgr.Instance.Straight;
        PayTableentries[4].text = LanguageMgr.Instance.Flush;
        PayTableentries[5].text = LanguageMgr.Instance.FullHouse;
        PayTableentries[6].text = LanguageMgr.Instance.FourofaKind;
        // Shown as the Straight and Flush words joined by a space.
        PayTableentries[7].text = LanguageMgr.Instance.Straight + " " + LanguageMgr.Instance.Flush;
        PayTableentries[8].text = LanguageMgr.Instance.RoyalFlush;

        for( int i = 0; i < PayTableentries.Length; i++ )
        {
            if( GlobalVars.Instance.appendMultiplierToName )
            {
                // Appended after the localized name, e.g. index 4 gives "Flush
                // <color=white>5X</color>".
                PayTableentries[i].text += "  <color=white>" + prizeMultipliers[i] + "X</color>";
            }
        }

        Settings.text = LanguageMgr.Instance.SETTINGS;
        OutOfCredits.text = LanguageMgr.Instance.OUTOFLIVES;
        OutOfCreditsText.text = LanguageMgr.Instance.donothaveenough;

        Languages.text = LanguageMgr.Instance.LANGUAGE;

        // An empty prompt is left empty, so only a prompt already showing gets translated.
        if( PressDealText.text != "" )
        {
            PressDealText.text = LanguageMgr.Instance.PressDeal;
        }       
        DealText.text = LanguageMgr.Instance.Deal;
        winText.text = LanguageMgr.Instance.win;
        if( Holds != null )
        {
            for( int i = 0; i < Holds.Count; i++ )
            {
                Holds[ i ].text = LanguageMgr.Instance.Hold;
            }
        }
    }
}
