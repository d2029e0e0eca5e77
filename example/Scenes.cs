/*
 * Builds the objects of the two scenes in code: Load makes the globals, language manager, server
 * controller and load screen, and Lobby makes the poker table with its buttons, texts, input
 * manager and a fireball launcher. Make creates each root inactive, the code then sets its fields
 * and adds its children, and only then does Activate switch the roots on. That order lets every
 * script wake with its fields already set. Children hang under their parent's transform, so a
 * hidden parent hides all of them.
 */
using System.Collections.Generic;
using System.Linq;
using InControl;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the two scenes: each object is built inactive, its public fields are wired
/// as the scene wires them, then the scene's objects are activated.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The load scene, which goes on to "lobby".
    /// </summary>
    public static void Load()
    {
        GlobalVars globals = Make<GlobalVars>("GlobalVars");
        // Four banner images (Banner0 to Banner3) and five cross banners (CrossBanner0 to
        // CrossBanner4), each an active child of the globals object.
        globals.serverImages = Enumerable.Range(0, 4).Select(i => Child<Image>(globals, "Banner" + i)).ToList();
        globals.serverCrossImages = Enumerable.Range(0, 5).Select(i => Child<Image>(globals, "CrossBanner" + i)).ToList();
        LanguageMgr languages = Make<LanguageMgr>("LanguageMgr");
        ServerController server = Make<ServerController>("ServerController");

        LoadScreenController loadScreen = Make<LoadScreenController>("LoadScreen");
        loadScreen.duration = 1f;
        // Session's scene loader builds the table for any scene name, so this name only has to be
        // passed on.
        loadScreen.nextScene = "lobby";
        loadScreen.serverController = server;
        // The version and error menus start hidden, each with its button beneath it, and both
        // loading layouts start hidden too.
        loadScreen.VersionMenu = Child(loadScreen, "VersionMenu", false);
        loadScreen.VersionButton = Child<Button>(loadScreen.VersionMenu, "VersionButton");
        loadScreen.ErrorMenu = Child(loadScreen, "ErrorMenu", false);
        loadScreen.ErrorButton = Child<Button>(loadScreen.ErrorMenu, "ErrorButton");
        loadScreen.LoadingLandscape = Child(loadScreen, "LoadingLandscape", false);
        loadScreen.LoadingPortrait = Child(loadScreen, "LoadingPortrait", false);

        // Only the roots are switched on; children made inactive stay hidden until a script shows
        // them.
        Activate(globals, languages, server, loadScreen);
    }

    /// <summary>
    /// The poker table.
    /// </summary>
    public static void Lobby()
    {
        MainGame game = Make<MainGame>("MainGame");
        // Five card texts, Card0 to Card4, one for each slot of MainGame's five-card hand.
        game.cardTexts = Enumerable.Range(0, 5).Select(i => Child<TextMesh>(game, "Card" + i)).ToArray();
        game.creditText = Child<TextMesh>(game, "Credit");
        game.betText = Child<TextMesh>(game, "Bet");
        game.winText = Child<TextMesh>(game, "Win");
        // The four panels start hidden. MainGame's Open...Panel methods toggle them, and Session's
        // Screen lists a panel only while it is active, because GameObject.Find skips inactive
        // objects.
        game.infoPanel = Child(game, "InfoPanel", false);
        game.oocPanel = Child(game, "OOCPanel", false);
        game.languagePanel = Child(game, "LanguagePanel", false);
        game.creditsPanel = Child(game, "CreditsPanel", false);

        SoundsManager sounds = Make<SoundsManager>("SoundsManager");
        sounds.buttonsSound = Child<AudioSource>(sounds, "ButtonsSound");
        sounds.dealButtonSound = Child<AudioSource>(sounds, "DealButtonSound");

        var buttons = new List<GameButton>();
        buttons.Add(Button<BetButton>("BetUp"));
        BetButton betDown = Button<BetButton>("BetDown");
        betDown.betChangeDirection = -1;
        buttons.Add(betDown);
        buttons.Add(Button<CreditPlusButton>("CreditPlus"));
        DealButton deal = Button<DealButton>("Deal");
        buttons.Add(deal);
        buttons.Add(Button<InfoButton>("Info"));
        CloseInfoButton closeInfo = Button<CloseInfoButton>("CloseInfo");
        // The close button's animator sits on the info panel itself, so it drives the panel that
        // the button closes.
        closeInfo.panelAnimator = game.infoPanel.AddComponent<Animator>();
        buttons.Add(closeInfo);
        buttons.Add(Button<MenuButton>("Menu"));
        SoundButtonController sound = Button<SoundButtonController>("Sound");
        // The sound-on icon starts shown and the sound-off icon hidden.
        sound.SFXOn = Child(sound, "SoundOnIcon");
        sound.SFXOff = Child(sound, "SoundOffIcon", false);
        buttons.Add(sound);

        AudioSource music = Make<AudioSource>("Music");
        // The settings controller lives on the info panel, which starts inactive, so its Update
        // runs only while that panel is open.
        SettingsUIController settings = game.infoPanel.AddComponent<SettingsUIController>();
        settings.SFXOn = Child(game.infoPanel, "SfxOnIcon");
        settings.SFXOff = Child(game.infoPanel, "SfxOffIcon");
        settings.MusicOn = Child(game.infoPanel, "MusicOnIcon");
        settings.MusicOff = Child(game.infoPanel, "MusicOffIcon");
        settings.myMusic = music;
        // An empty list, so no secondary sounds are wired.
        settings.SecondarySounds = new List<AudioSource>();

        LanguageController texts = Make<LanguageController>("Texts");
        GameObject payTable = Child(texts, "PayTable");
        texts.PayTablenormal = Child<TextMesh>(payTable, "PayTableNormal");
        // The pressed and select labels sit under their own hidden holders, so only the normal pay
        // table shows until a script activates a holder.
        texts.PayTablepressed = Child<TextMesh>(Child(payTable, "PayTablePressed", false), "PayTablePressedLabel");
        texts.PayTableselect = Child<TextMesh>(Child(payTable, "PayTableSelect", false), "PayTableSelectLabel");
        // Nine entries, one for each multiplier in MainGame's pay table.
        texts.PayTableentries = Enumerable.Range(0, 9).Select(i => Child<TextMesh>(payTable, "PayTableEntry" + i)).ToArray();
        texts.Settings = Child<TextMesh>(game.infoPanel, "SettingsTitle");
        texts.Languages = Child<TextMeshPro>(game.languagePanel, "LanguagesTitle");
        texts.OutOfCredits = Child<TextMesh>(game.oocPanel, "OutOfCreditsTitle");
        texts.OutOfCreditsText = Child<TextMesh>(game.oocPanel, "OutOfCreditsText");
        texts.PressDealText = Child<TextMesh>(texts, "PressDeal");
        // The table starts with this prompt, and MainGame.DealCards clears it on the first deal.
        texts.PressDealText.text = "Press Deal To Start";
        texts.DealText = Child<TextMeshPro>(deal, "DealLabel");
        texts.winText = Child<TextMesh>(texts, "WinLabel");
        // Five hold labels, one for each card slot.
        texts.Holds = Enumerable.Range(0, 5).Select(i => Child<TextMeshPro>(texts, "Hold" + i)).ToList();

        InControlManager input = Make<InControlManager>("InControl");
        input.gameObject.AddComponent<InControlPrefab>();

        // The prefabs stay under an inactive holder, so only their copies run.
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        // The fireball gets its Rigidbody here because the launcher takes that Rigidbody as its
        // prefab; its velocity of (0, 6) points straight up the y axis.
        Projectile fireball = Child<Projectile>(prefabs, "Fireball");
        fireball.gameObject.AddComponent<Rigidbody>();
        fireball.Velocity = new Vector2(0f, 6f);
        // The explosion is a sibling of the fireball under the holder, not its child, so a copy of
        // the fireball does not carry it.
        fireball.ExplosionPrefab = Child(prefabs, "Explosion");
        // Fire is the fireball's own child, so each copy carries it, and Session's Screen reports
        // it under the name Fire.
        Child(fireball, "Fire");
        CreateProjectile launcher = Make<CreateProjectile>("Launcher");
        launcher.Fireball = fireball.GetComponent<Rigidbody>();
        launcher.Time = 2f;

        Activate(game, sounds, music, texts, input, launcher);
        // The buttons are switched on in a second call, after the table, its sounds and its texts;
        // params lets the list go in as one array.
        Activate(buttons.ToArray());
    }

    /// <summary>
    /// A button with its normal and pressed sprites and its collider.
    /// </summary>
    static T Button<T>(string name) where T : GameButton
    {
        T button = Make<T>(name);
        // Each button gets an active Normal child and a hidden Pressed child, named after the
        // button (for example DealNormal and DealPressed). GameButton.Update swaps the two while
        // the button is held.
        button.normalSprite = Child(button, name + "Normal");
        button.pressedSprite = Child(button, name + "Pressed", false);
        // Session.Click ignores an object without an enabled Collider, so each button needs this
        // one to take clicks.
        button.buttonCollider = button.gameObject.AddComponent<Collider>();
        return button;
    }

    static T Make<T>(string name) where T : Component
    {
        var go = new GameObject(name);
        // The object is made inactive before the component is added, so the component's Awake and
        // OnEnable wait until Activate.
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    static GameObject Child(Component parent, string name, bool active = true)
    {
        return Child(parent.gameObject, name, active);
    }

    static GameObject Child(GameObject parent, string name, bool active = true)
    {
        var go = new GameObject(name);
        // SetActive sets only this object's own flag; the object shows only while every parent
        // above it is active too.
        go.SetActive(active);
        go.transform.SetParent(parent.transform);
        return go;
    }

    static T Child<T>(Component parent, string name) where T : Component
    {
        // A typed child is always active; only the untyped overloads take the hidden flag.
        return Child(parent, name).AddComponent<T>();
    }

    static T Child<T>(GameObject parent, string name) where T : Component
    {
        return Child(parent, name).AddComponent<T>();
    }

    static void Activate(params Component[] roots)
    {
        foreach (Component root in roots)
        {
            root.gameObject.SetActive(true);
        }
    }
}
