/*
 * Switches through five languages by calling SwitchLanguage on the Texts object. Each time it
 * checks that every LanguageController label takes its word from LanguageMgr, with pay-table
 * entries adding white multiplier tags. It then checks that the choice is written only by the next
 * save.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LanguageTests : GameTest
{
    [Fact]
    public void SwitchLanguageSetsEveryTextAndIsSavedWithTheNextSave()
    {
        Launch();
        // The index follows this array: each entry is the expected Settings label for that
        // language, ending with Spanish at 4.
        string[] settings = { "Settings", "Paramètres", "Einstellungen", "Configurações", "Configuraciones" };
        LanguageController texts = LanguageController.Instance;
        for (int language = 0; language < settings.Length; language++)
        {
            Assert.Null(session.Call("Texts", "SwitchLanguage", language));
            // LanguageMgr.Instance is read again after each switch.
            LanguageMgr words = LanguageMgr.Instance;
            Assert.Equal(settings[language], texts.Settings.text);
            Assert.Equal(words.PayTable, texts.PayTablenormal.text);
            Assert.Equal(words.PayTable, texts.PayTableselect.text);
            Assert.Equal(words.JacksorBetter + "  <color=white>1X</color>", texts.PayTableentries[0].text);
            Assert.Equal(words.FourofaKind + "  <color=white>50X</color>", texts.PayTableentries[6].text);
            // The straight flush entry joins two words with a space.
            Assert.Equal(words.Straight + " " + words.Flush + "  <color=white>100X</color>", texts.PayTableentries[7].text);
            Assert.Equal(words.RoyalFlush + "  <color=white>500X</color>", texts.PayTableentries[8].text);
            Assert.Equal(words.OUTOFLIVES, texts.OutOfCredits.text);
            Assert.Equal(words.donothaveenough, texts.OutOfCreditsText.text);
            Assert.Equal(words.LANGUAGE, texts.Languages.text);
            Assert.Equal(words.PressDeal, texts.PressDealText.text);
            Assert.Equal(words.Deal, texts.DealText.text);
            Assert.Equal(words.win, texts.winText.text);
            Assert.All(texts.Holds, hold => Assert.Equal(words.Hold, hold.text));
        }
        // Nine distinct texts: no two pay-table entries share a label.
        Assert.Equal(9, texts.PayTableentries.Select(entry => entry.text).Distinct().Count());

        Assert.True(Globals.SaveDataFlag);
        // Switching only sets SaveDataFlag; the key still holds 0 until SaveData stores the last
        // language, Spanish.
        Assert.Equal(0, PlayerPrefs.GetInt("LANGUAGE", -1));
        Globals.SaveData();
        Assert.Equal((int)LanguageMgr.LanguageType.SPANISH, PlayerPrefs.GetInt("LANGUAGE", -1));
    }
}
