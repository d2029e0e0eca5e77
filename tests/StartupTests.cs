/*
 * Runs the load screen from a bare Session and checks what startup produces: the data and defaults
 * of a first launch, saved values on a later one, and the error, version and maintenance branches.
 * RunUntil steps at most 100 frames until GlobalVars reaches the given loading state, then asserts
 * that it did.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartupTests : GameTest
{
    void RunUntil(GlobalVars.LoadingState state)
    {
        // The 100-frame cap keeps a state that never arrives from hanging; the assert after the
        // loop reports it.
        for (int frame = 0; frame < 100 && Globals.IsLoading != state; frame++)
        {
            session.Frame();
        }
        Assert.Equal(state, Globals.IsLoading);
    }

    [Fact]
    public void FirstLaunchAppliesTheDataWritesDefaultsAndGoesOnAfterTheDuration()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // A French UI culture picks French as the default language. The old culture is restored in
        // finally.
        CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
        try
        {
            session = new Session(dataPath);
            RunUntil(GlobalVars.LoadingState.StartMenus);
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }

        // Lives start at StartingLives 8, above MaxLives 5.
        Assert.Equal(8, Globals.StartingLives);
        Assert.Equal(5, Globals.MaxLives);
        Assert.Equal(new[] { "branedex", "primeday", "playslots" }, Globals.CodeList.ConvertAll(c => c.code));
        Assert.Equal(1110011, Globals.versionNumber);
        Assert.Equal(4, Globals.BannerList.Count);
        Assert.Equal(8, Globals.Lives);
        Assert.Equal(100f, Globals.TotalCoins);
        Assert.True(Globals.soundsOn && Globals.musicOn);
        Assert.Equal(LanguageMgr.LanguageType.FRENCH, Globals.LANGUAGE);
        // A new GUID is made and saved under userguid.
        Assert.Equal(Globals.UserGUID, PlayerPrefs.GetString("userguid", null));
        Assert.True(Guid.TryParse(Globals.UserGUID, out _));
        // savedFirstRun is 1 after the first launch and 2 after the next.
        Assert.Equal(1, PlayerPrefs.GetInt("savedFirstRun", 0));

        // nextScene comes after the load screen's duration of 1 s.
        session.Wait(0.9f);
        // There is no table at 0.9 s; by 1.05 s the table exists and the load screen is gone.
        Assert.Null(MainGame.the);
        session.Wait(0.15f);
        Assert.NotNull(MainGame.the);
        Assert.False(Shows("LoadScreen"));
        Assert.True(Shows("GlobalVars") && Shows("LanguageMgr"));

        // The load scene once more: the kept GlobalVars and LanguageMgr stay the ones in use.
        GlobalVars globals = Globals;
        LanguageMgr languages = LanguageMgr.Instance;
        // Loading the load scene again must not replace the kept singletons.
        Scenes.Load();
        session.Wait(1.5f);
        Assert.Same(globals, Globals);
        Assert.Same(languages, LanguageMgr.Instance);
    }

    [Fact]
    public void LaterLaunchLoadsWhatWasSaved()
    {
        Launch();
        string user = Globals.UserGUID;
        // CreditPlus takes 100 to 120 and Sound turns sounds off. CloseInfo saves the flagged data
        // before Quit.
        session.Click("CreditPlus");
        session.Click("Sound");
        session.Click("CloseInfo");
        Quit();

        Launch();

        Assert.NotNull(MainGame.the);
        Assert.Equal(user, Globals.UserGUID);
        Assert.Equal(120f, Globals.TotalCoins);
        Assert.False(Globals.soundsOn);
        Assert.Equal(8, Globals.Lives);
        Assert.Equal(2, PlayerPrefs.GetInt("savedFirstRun", 0));
    }

    [Fact]
    public void ErrorVersionAndMaintenanceBranches()
    {
        // Both failures turn into NetworkError within 2 s and show ErrorMenu without loading the
        // table.
        foreach (GlobalVars.LoadingState failure in new[] { GlobalVars.LoadingState.ServerError, GlobalVars.LoadingState.LoadingTimeOut })
        {
            session = new Session(dataPath);
            Globals.IsLoading = failure;
            session.Wait(2f);
            Assert.True(Shows("ErrorMenu"));
            Assert.Equal(GlobalVars.LoadingState.NetworkError, Globals.IsLoading);
            Assert.Null(MainGame.the);
        }
        session.Call("LoadScreen", "OnClickErrorButton");
        // The error button asks the engine to quit.
        Assert.True(Engine.QuitRequested);

        session = new Session(dataPath);
        RunUntil(GlobalVars.LoadingState.ServerAllDataFinished);
        // A server version above the built-in default, with FIRETV set, shows VersionMenu with its
        // button selected.
        Globals.versionNumber = Globals.DEFAULTVERSIONUMBER + 1;
        Globals.FIRETV = true;
        session.Wait(2f);
        Assert.True(Shows("VersionMenu"));
        Assert.Same(Find<Button>("VersionButton"), Button.selected);
        Assert.Null(MainGame.the);

        session = new Session(dataPath);
        RunUntil(GlobalVars.LoadingState.ServerAllDataFinished);
        // Maintenance "on" stops before the table and shows neither menu.
        Globals.ServerMaintenance = "on";
        session.Wait(2f);
        Assert.False(Shows("VersionMenu") || Shows("ErrorMenu"));
        Assert.Null(MainGame.the);
    }
}
