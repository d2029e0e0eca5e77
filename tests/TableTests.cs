/*
 * Drives the video poker table through clicks. It checks bets, credit, deal and draw, payouts, the
 * info and settings panels, sounds and the return to the lobby. PayMultipliers is indexed by
 * RateHand's result, so a win is bet times multiplier. Sound finds an AudioSource by object name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests : GameTest
{
    /// <summary>
    /// Jacks or better ×1 at index 0 up to royal flush ×500 at index 8, the same order the
    /// pay-table labels show.
    /// </summary>
    static readonly int[] PayMultipliers = { 1, 2, 3, 5, 8, 10, 50, 100, 500 };

    static AudioSource Sound(string name)
    {
        return Find<AudioSource>(name);
    }

    [Fact]
    public void DealThenDrawPaysTheFinalHandByThePayTable()
    {
        Launch();
        session.Click("BetUp");
        Assert.Null(session.Click("Deal"));
        // One BetUp raises the bet from 1 to 2, taken at the deal: 100 − 2 = 98.
        Assert.Equal(98f, Globals.TotalCoins);
        Assert.Equal("", Text("PressDeal"));
        session.Frame();
        Assert.Equal(MainGame.STATE_DEALING, MainGame.the.gameState);
        // A second Deal while the cards are being dealt gets a non-null result from Click.
        Assert.NotNull(session.Click("Deal"));
        session.Wait(0.6f);
        // After 0.6 s each card shows as two characters and the state is STATE_DRAW.
        string[] dealt = Enumerable.Range(0, 5).Select(i => Text("Card" + i)).ToArray();
        Assert.All(dealt, card => Assert.Equal(2, card.Length));
        Assert.Equal(MainGame.STATE_DRAW, MainGame.the.gameState);

        Assert.Null(session.Click("Deal"));
        session.Frame();
        Assert.Equal(MainGame.STATE_DEALING2, MainGame.the.gameState);
        session.Wait(0.6f);
        string[] drawn = Enumerable.Range(0, 5).Select(i => Text("Card" + i)).ToArray();
        // Nothing is held, so all five cards are replaced by ten distinct cards.
        Assert.Equal(10, dealt.Concat(drawn).Distinct().Count());
        Assert.Equal(MainGame.STATE_IDLE, MainGame.the.gameState);

        int payIndex = MainGame.RateHand(drawn);
        // With bet 2, a pair of jacks (index 0) wins 2 × 1 = 2; a full house (index 5) wins 2 × 10
        // = 20.
        int won = payIndex < 0 ? 0 : 2 * PayMultipliers[payIndex];
        Assert.Equal(98f + won, Globals.TotalCoins);
        Assert.Equal(payIndex < 0 ? LanguageMgr.Instance.TryAgain : LanguageMgr.Instance.win + " " + won, Text("Win"));
        Assert.Equal(1, Globals.SavePlays);
        session.Call("Texts", "SwitchLanguage", 2);
        // After a hand, switching language leaves PressDeal empty.
        Assert.Equal("", Text("PressDeal"));
    }

    [Fact]
    public void DealWithTooLittleCreditOpensOutOfCreditsAndGrantsAHundred()
    {
        Launch();
        Globals.TotalCoins = 0f;
        session.Click("Deal");
        // With no coins, Deal opens the out-of-credits panel, grants 100 and stays idle.
        Assert.True(Shows("OOCPanel"));
        Assert.Equal(100f, Globals.TotalCoins);
        Assert.Equal(MainGame.STATE_IDLE, MainGame.the.gameState);
        Assert.Equal(LanguageMgr.Instance.donothaveenough, Text("OutOfCreditsText"));
    }

    [Fact]
    public void BetStaysFromOneToFiveAndHoldsDuringAHand()
    {
        Launch();
        // Six clicks each way go past the range, so the bet clamps at 5 and 1.
        for (int i = 0; i < 6; i++)
        {
            session.Click("BetUp");
        }
        session.Frame();
        Assert.Equal(LanguageMgr.Instance.Bet + " 5", Text("Bet"));
        for (int i = 0; i < 6; i++)
        {
            session.Click("BetDown");
        }
        session.Frame();
        Assert.Equal(LanguageMgr.Instance.Bet + " 1", Text("Bet"));
        session.Click("Deal");
        // BetUp during a hand is ignored and the bet stays 1.
        session.Click("BetUp");
        session.Frame();
        Assert.Equal(LanguageMgr.Instance.Bet + " 1", Text("Bet"));
    }

    [Fact]
    public void CreditPlusAddsTwenty()
    {
        Launch();
        session.Click("CreditPlus");
        session.Frame();
        // 100 plus the 20 from CreditPlus.
        Assert.Equal(LanguageMgr.Instance.Balance + " 120", Text("Credit"));
    }

    [Fact]
    public void CloseHidesEveryPanelAfterHalfASecondAndSavesFlaggedData()
    {
        Launch();
        session.Click("Info");
        Assert.True(Shows("InfoPanel"));
        MainGame.the.OpenOOCPanel(true);
        MainGame.the.OpenCreditsPanel(true);
        session.Call("InfoPanel", "OnLanguageButtonClick");
        Globals.TotalCoins = 77f;
        Globals.SaveDataFlag = true;

        session.Click("CloseInfo");
        // Close starts the hide animation and saves the flagged data at once. The panels still
        // show at 0.45 s and are gone by 0.55 s.
        Assert.Equal("InfoPanelHide", MainGame.the.infoPanel.GetComponent<Animator>().state);
        Assert.Equal(77f, PlayerPrefs.GetFloat("Coins", 0f));
        Assert.False(Globals.SaveDataFlag);
        session.Wait(0.45f);
        Assert.True(Shows("InfoPanel") && Shows("OOCPanel"));
        session.Wait(0.1f);
        Assert.False(Shows("InfoPanel") || Shows("OOCPanel") || Shows("LanguagePanel") || Shows("CreditsPanel"));
        // The close button is back to its normal look.
        Assert.True(Shows("CloseInfoNormal"));
        Assert.False(Shows("CloseInfoPressed"));
    }

    [Fact]
    public void SettingsTogglesKeepIconsAndMusicInStepAndAreSavedOnClose()
    {
        Launch();
        session.Click("Info");
        Assert.True(Sound("Music").isPlaying);
        session.Call("InfoPanel", "SoundToggleClick");
        session.Call("InfoPanel", "MusicToggleClick");
        Assert.False(Globals.soundsOn || Globals.musicOn);
        Assert.False(Sound("Music").isPlaying);
        Assert.True(Shows("SfxOffIcon") && Shows("MusicOffIcon"));
        Assert.False(Shows("SfxOnIcon") || Shows("MusicOnIcon"));
        session.Call("InfoPanel", "OnCreditsButtonClick");
        Assert.True(Shows("CreditsPanel"));

        session.Click("CloseInfo");
        // Closing writes both toggles as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("soundsOn", 1));
        Assert.Equal(0, PlayerPrefs.GetInt("musicOn", 1));

        // Shown again, the panel follows a change made while it was hidden.
        session.Wait(0.6f);
        // Sounds are turned back on from the table while the panel is hidden; reopening shows the
        // on icon.
        session.Click("Sound");
        session.Click("Info");
        Assert.True(Shows("SfxOnIcon"));
        Assert.False(Shows("SfxOffIcon"));
        session.Call("InfoPanel", "MusicToggleClick");
        // Toggling music on again restarts it.
        Assert.True(Sound("Music").isPlaying);
    }

    [Fact]
    public void SoundButtonFlipsTheFlagAndIconsAndClicksOnlyWhenTurnedOn()
    {
        Launch();
        session.Click("Sound");
        Assert.False(Globals.soundsOn);
        Assert.True(Shows("SoundOffIcon"));
        Assert.False(Shows("SoundOnIcon"));
        // Turning sound off plays no click; turning it back on does.
        Assert.False(Sound("ButtonsSound").isPlaying);
        Assert.True(Globals.SaveDataFlag);
        session.Click("Sound");
        Assert.True(Globals.soundsOn);
        Assert.True(Shows("SoundOnIcon"));
        Assert.True(Sound("ButtonsSound").isPlaying);
    }

    [Fact]
    public void ButtonSoundsPlayOnlyWhileSoundsAreOn()
    {
        Launch();
        Globals.soundsOn = false;
        foreach (string button in new[] { "BetUp", "BetDown", "CreditPlus", "Info", "CloseInfo", "Deal" })
        {
            session.Click(button);
        }
        Assert.False(Sound("ButtonsSound").isPlaying || Sound("DealButtonSound").isPlaying);
        Globals.soundsOn = true;
        // The wait lets the hand dealt with sounds off finish before the next Deal.
        session.Wait(0.6f);
        session.Click("Deal");
        Assert.True(Sound("DealButtonSound").isPlaying);
        // Deal plays its own sound, not the general button click.
        Assert.False(Sound("ButtonsSound").isPlaying);
        session.Click("BetUp");
        Assert.True(Sound("ButtonsSound").isPlaying);
    }

    [Fact]
    public void MenuSavesPendingPlaysAndLoadsTheLobby()
    {
        Launch();
        MainGame table = MainGame.the;
        Globals.TotalCoins = 50f;
        session.Click("Menu");
        // With no pending plays, Menu leaves Coins at the saved 100. The old table is destroyed
        // and MainGame.the refers to a new instance.
        Assert.Equal(100f, PlayerPrefs.GetFloat("Coins", 0f));
        Assert.True(table == null);
        Assert.NotNull(MainGame.the);

        Globals.SavePlays = 3;
        session.Click("Menu");
        // With three pending plays, Menu saves 50 and resets the counter.
        Assert.Equal(50f, PlayerPrefs.GetFloat("Coins", 0f));
        Assert.Equal(0, Globals.SavePlays);
        Assert.True(Shows("Deal"));
    }
}
