/*
 * Drives the immediate-mode menus by clicks in the 800 by 480 space the background is drawn in. It
 * checks what they draw, log and store, and which scene they ask for. MainMenu and Shop add the ad
 * manager first and run one frame, so the first draw is done before any click. MenuControl is
 * driven only through mouse messages.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The immediate-mode menus: the main menu, the 3D menu item and the truck shop.</summary>
public class MainMenuTests : SceneTest
{
    static MainMenuNew MainMenu()
    {
        Add<AdsManager>("AdsManager");
        var menu = Add<MainMenuNew>("MainMenu");
        Engine.Frame();
        return menu;
    }

    [Fact]
    public void PlayAsksForTheTruckShopAndEachClickOnTheSoundButtonTogglesIt()
    {
        MainMenu();
        Assert.Contains("texture MainMenu/bg (0, 0, 800, 480)", Engine.Drawn);

        // The same point toggles sound both ways: first Off with volume 0, then On with volume 1.
        Engine.Click(550, 440);
        Engine.Frame();
        Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
        Assert.Equal(0, AudioListener.volume);

        Engine.Click(550, 440);
        Engine.Frame();
        Assert.Equal("On", PlayerPrefs.GetString("Sound"));
        Assert.Equal(1, AudioListener.volume);

        Engine.Click(720, 445);
        Engine.Frame();
        Assert.Equal("SelectionMenu", Engine.Scene);
    }

    [Fact]
    public void TheFirstMenuOfARunForcesSteeringAndTheSettingsAndQuitDialogTakeTheScreen()
    {
        // accelometer is stored before the menu starts so that the forcing of steering on the
        // first menu of a run becomes visible.
        PlayerPrefs.SetString("TurnControl", "accelometer");
        MainMenu();
        Assert.Equal("steering", PlayerPrefs.GetString("TurnControl"));
        Assert.StartsWith("share ", Logged(() => { Engine.Click(400, 445); Engine.Frame(); }));
        Assert.StartsWith("open URL ", Logged(() => { Engine.Click(245, 445); Engine.Frame(); }));

        Engine.Click(77, 445);
        Frames(2);
        Assert.Contains("button steeringtextureselcted (136, 187.2, 240, 139.2)", Engine.Drawn);
        // Choosing tilt writes accelometer and moves the selected look to the tilt button, so the
        // two buttons share one setting.
        Engine.Click(540, 250);
        Frames(2);
        Assert.Equal("accelometer", PlayerPrefs.GetString("TurnControl"));
        Assert.Contains("button tiltTEXTUREselected (424, 187.2, 240, 139.2)", Engine.Drawn);

        // After this click, Escape must bring up the full-screen quit dialog, and the click at
        // (500, 260) returns to the main menu background.
        Engine.Click(130, 360);
        Engine.Frame();
        Engine.Tap(KeyCode.Escape);
        Engine.Frame();
        Assert.Contains("texture Dialog1 (0, 0, 800, 480)", Engine.Drawn);
        Engine.Click(500, 260);
        Frames(2);
        Assert.Contains("texture MainMenu/bg (0, 0, 800, 480)", Engine.Drawn);

        Engine.Tap(KeyCode.Escape);
        Engine.Frame();
        // The other dialog button, at (300, 260), asks the engine to quit.
        Engine.Click(300, 260);
        Engine.Frame();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void TheMenuItemTurnsRedUnderTheMouseAndLoadsTheFirstSceneOrQuits()
    {
        var play = Add<MenuControl>("Play");
        play.gameObject.AddComponent<Renderer>();
        // The messages are sent directly, as hover, exit and click would send them, and only the
        // renderer's material colour is checked.
        play.gameObject.SendMessage("OnMouseEnter");
        Assert.Equal(Color.red, play.GetComponent<Renderer>().material.color);
        play.gameObject.SendMessage("OnMouseExit");
        Assert.Equal(Color.white, play.GetComponent<Renderer>().material.color);
        play.gameObject.SendMessage("OnMouseDown");
        Assert.Equal("1", Engine.Scene);
        Assert.False(Engine.QuitRequested);

        var quit = Add<MenuControl>("Quit");
        quit.isQuit = true;
        quit.gameObject.SendMessage("OnMouseDown");
        Assert.True(Engine.QuitRequested);
    }

    static SelectionMenu Shop()
    {
        Add<AdsManager>("AdsManager");
        var shop = Add<SelectionMenu>("Shop");
        shop.Arr = new[] { new GameObject("White Truck"), new GameObject("Tow Truck"), new GameObject("kipplader") };
        Engine.Frame();
        return shop;
    }

    /// <summary>
    /// True when the current frame drew the play button, which the shop draws only for an unlocked
    /// truck.
    /// </summary>
    static bool PlayShown => Engine.Drawn.Any(d => d.StartsWith("button playStyle"));

    [Fact]
    public void TheShopBrowsesTheTrucksAndPlaysAnUnlockedOne()
    {
        var shop = Shop();
        // Next shows the second truck, and with HighestCar still 1 no play button is drawn for it.
        Engine.Click(560, 360);
        Frames(2);
        Assert.Equal(new[] { false, true, false }, shop.Arr.Select(t => t.activeSelf));
        Assert.False(PlayShown);

        Engine.Click(220, 360);
        Frames(2);
        Assert.Equal(new[] { true, false, false }, shop.Arr.Select(t => t.activeSelf));
        Engine.Click(720, 440);
        Engine.Frame();
        Assert.Equal("White Truck", PlayerPrefs.GetString("PlayerCar"));
        Assert.Equal("LevelsMenu", Engine.Scene);

        Engine.Click(70, 440);
        Engine.Frame();
        Assert.Equal("MainMenu", Engine.Scene);
    }

    [Fact]
    public void ATruckIsBoughtOnlyWithEnoughCoinsAndCanThenBePlayed()
    {
        // 59 coins are one short of the second truck's price, so buying at (700, 360) leaves both
        // the coins and HighestCar unchanged.
        PlayerPrefs.SetInt("TOTALCOINS", 59);
        Shop();
        Engine.Click(560, 360);
        Engine.Frame();
        Engine.Click(700, 360);
        Engine.Frame();
        Assert.Equal(59, PlayerPrefs.GetInt("TOTALCOINS"));
        Assert.Equal(1, PlayerPrefs.GetInt("HighestCar"));

        // 180 coins drop to 120, so the second truck costs 60 and HighestCar rises to 2. The third
        // truck then takes all 120 and raises it to 3.
        PlayerPrefs.SetInt("TOTALCOINS", 180);
        Engine.Click(700, 360);
        Frames(2);
        Assert.Equal(120, PlayerPrefs.GetInt("TOTALCOINS"));
        Assert.Equal(2, PlayerPrefs.GetInt("HighestCar"));
        Assert.True(PlayShown);

        Engine.Click(560, 360);
        Engine.Frame();
        Engine.Click(700, 360);
        Frames(2);
        Assert.Equal(0, PlayerPrefs.GetInt("TOTALCOINS"));
        Assert.Equal(3, PlayerPrefs.GetInt("HighestCar"));
        Assert.True(PlayShown);
    }
}
