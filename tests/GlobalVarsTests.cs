/*
 * Exercises GlobalVars through the running game: spending lives, the daily free claim, refilling
 * lives at load, the every-tenth-play save, unix-time helpers and event triggers. Values written
 * by Quit are read back by a fresh Launch on the same data folder, so each persistence check spans
 * two launches.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class GlobalVarsTests : GameTest
{
    [Fact]
    public void SubtractLivesAndTheDailyClaim()
    {
        Launch();
        Globals.Lives = Globals.MaxLives;
        Globals.SubtractLives();
        Assert.Equal(Globals.MaxLives - 1, Globals.Lives);
        // Losing one life from full starts a 480-minute refill countdown. Two seconds of slack
        // cover the time between the call and the check.
        Assert.InRange(Globals.getSecondsLeft(), 480 * 60 - 2, 480 * 60);

        Globals.Lives = 1;
        Globals.SubtractLives();
        Assert.Equal(0, Globals.Lives);
        // Reaching zero stores LastDay under that key in the "G" date-time format.
        Assert.Equal(Globals.LastDay.ToString("G"), PlayerPrefs.GetString("LastDay", "none"));
        // At zero, another subtraction leaves the count at zero.
        Globals.SubtractLives();
        Assert.Equal(0, Globals.Lives);

        // While gameUnlocked is 1, lives are not spent and the free claim is refused, even a day
        // after LastDay.
        Globals.gameUnlocked = 1;
        Globals.Lives = 3;
        Globals.SubtractLives();
        Assert.Equal(3, Globals.Lives);
        Globals.Lives = 0;
        Globals.LastDay = DateTime.Today.AddDays(-1);
        Assert.False(Globals.CanGetFreeLives());

        Globals.gameUnlocked = 0;
        // With gameUnlocked back at 0 and LastDay yesterday, the claim succeeds once and sets
        // Lives to freeLives; a second claim is refused.
        Assert.True(Globals.CanGetFreeLives());
        Assert.Equal(Globals.freeLives, Globals.Lives);
        Assert.False(Globals.CanGetFreeLives());
        Quit();

        Launch();
        // After relaunch, the claimed lives and the claim count are both still there, so Quit
        // saved them.
        Assert.Equal(5, Globals.Lives);
        Assert.Equal(1, Globals.FreeLivesClaimed);
    }

    [Fact]
    public void LoadRefillsLivesByDayOrByElapsedTime()
    {
        Launch();
        Globals.Lives = 0;
        Globals.SaveDataFlag = true;
        Globals.SaveData();
        // The login is moved back a day after SaveData, so the next load sees a new day.
        SaveManager.SetString("lastLoginString", DateTime.Now.AddDays(-1).ToString("G"));
        Quit();

        // The game data gives freeLivesNextDay 1: a new day refills up to MaxLives.
        Launch();
        Assert.Equal(Globals.MaxLives, Globals.Lives);

        // By elapsed time, each whole interval pays freeLives, and the leftover half hour carries over.
        Globals.freeLivesNextDay = 0;
        Globals.freeLivesMinutes = 60;
        Globals.freeLives = 1;
        SaveManager.SetInt("lives", 1);
        SaveManager.SetString("lastLoginString", DateTime.Now.AddMinutes(-150).ToString("G"));
        // 150 minutes at 60 per interval pay two whole intervals: 1 + 2 × 1 = 3 lives. 30 minutes
        // of the running interval have passed, leaving about 1800 seconds.
        Globals.SetData();
        Assert.Equal(3, Globals.Lives);
        Assert.InRange(Globals.getSecondsLeft(), 1798, 1800);
        // 3599 seconds shows as two-digit hours, minutes and seconds.
        Assert.Equal("00:59:59", Globals.GetTimeLeftString(3599));
    }

    [Fact]
    public void EveryTenthPlaySavesAndThePlayerNameSavesAtOnce()
    {
        Launch();
        Globals.TotalCoins = 42f;
        // Nine calls do not save, so Coins still holds the earlier saved 100.
        for (int play = 0; play < 9; play++)
        {
            Globals.SaveCheck();
        }
        Assert.Equal(100f, PlayerPrefs.GetFloat("Coins", 0f));
        // The tenth call writes the 42 and resets the play counter.
        Globals.SaveCheck();
        Assert.Equal(42f, PlayerPrefs.GetFloat("Coins", 0f));
        Assert.Equal(0, Globals.SavePlays);

        Globals.SavePlayerName("Ann");
        // Engine.Reset drops the in-memory state. Pointing persistentDataPath back at the folder
        // lets PlayerPrefs read from disk, so "Ann" proves the name was written without a Quit.
        Engine.Reset();
        Application.persistentDataPath = dataPath;
        Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName", ""));
    }

    [Fact]
    public void TournamentTimes()
    {
        Launch();
        // 86,401,000 ms is one day plus one second after the epoch, in UTC.
        Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 1, DateTimeKind.Utc), GlobalVars.FromUnixTime(86_401_000));
        // The string form is also milliseconds: "1500" gives 1.5 s after the epoch.
        Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1, 500), GlobalVars.ConvertUnixTimeStamp("1500"));
        CultureInfo culture = CultureInfo.CurrentCulture;
        // Invariant culture pins the culture-dependent parts of the text. The old culture comes
        // back even if the assert fails.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            Assert.Equal("12/31/69 05:00 PM", Globals.GetTournamentTimeLeftString(0));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        Assert.True(GlobalVars.IsStillTimeLeft(now + 5000));
        Assert.False(GlobalVars.IsStillTimeLeft(now - 5000));

        Globals.LastLogin = DateTime.Now.AddMinutes(-4);
        // Last login was four minutes ago, so a 10-minute span leaves about 360 seconds. A
        // 3-minute span has already ended and gives 0.
        Assert.InRange(Globals.getTournamentsSecondsLeft(10), 358, 360);
        Assert.Equal(0, Globals.getTournamentsSecondsLeft(3));
        Globals.CurrentTournamentID = "t1";
        Globals.ResetTournaments();
        Assert.Equal("", Globals.CurrentTournamentID);
    }

    [Fact]
    public void EventsReachTheirSubscribers()
    {
        Launch();
        var target = new GameObject("Store");
        var position = new Vector3(1f, 2f, 3f);
        int lives = -1;
        float coins = -1f;
        (GameObject, Vector3) store = default;
        (GameObject, Vector3) skins = default;
        Globals.OnLivesChange += value => lives = value;
        Globals.OnNotEnoughCoins += value => coins = value;
        Globals.OnStoreScroll += (go, at) => store = (go, at);
        Globals.OnSkinsScroll += (go, at) => skins = (go, at);

        // Setting Lives raises OnLivesChange with the new value; NotEnoughCoinsTrigger passes 100.
        Globals.Lives = 4;
        Globals.NotEnoughCoinsTrigger();
        Globals.OnStoreScrollTrigger(target, position);
        Globals.OnSkinsScrollTrigger(target, position);

        Assert.Equal(4, lives);
        Assert.Equal(100f, coins);
        Assert.Equal((target, position), store);
        Assert.Equal((target, position), skins);
    }
}
