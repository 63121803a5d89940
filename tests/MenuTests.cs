/*
 * Checks the uGUI menu scripts by calling their button handlers directly and reading canvases,
 * button states, AudioListener.volume, PlayerPrefs and the requested scene. Each test wires the
 * fields a scene would set and runs one frame so start-up is done before the handlers are called.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The uGUI menus: main menu, garage and the two level selects.</summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// Objects are numbered from 1, from Level 1 to Level 3, matching the one-based Unlock keys and
    /// level numbers the tests pass.
    /// </summary>
    static T[] Many<T>(string name, int count) where T : Component, new() =>
        Enumerable.Range(1, count).Select(i => Add<T>(name + " " + i)).ToArray();

    [Fact]
    public void TheMenuOpensTheGarageSwapsTheSoundButtonsAndAsksBeforeQuitting()
    {
        Add<AdsManager>("AdsManager");
        var menu = Add<MenuManager>("MenuManager");
        menu.MainMenu = Add<Canvas>("MainMenu");
        menu.LevelSelection = Add<Canvas>("LevelSelection");
        menu.Quit = Add<Canvas>("Quit");
        menu.SounOn = Add<Button>("SoundOn");
        menu.soundOff = Add<Button>("SoundOff");
        menu.garage = new GameObject("Garage");
        Engine.Frame();
        Assert.False(menu.garage.activeSelf);

        menu.OnPlayClick();
        Assert.False(menu.MainMenu.enabled);
        Assert.True(menu.garage.activeSelf);

        // SoundOn is the handler that mutes: it sets volume 0 and swaps the visible button to
        // soundOff, and SoundOff undoes both.
        menu.SoundOn();
        Assert.Equal(0, AudioListener.volume);
        Assert.False(menu.SounOn.gameObject.activeSelf);
        Assert.True(menu.soundOff.gameObject.activeSelf);
        menu.SoundOff();
        Assert.Equal(1, AudioListener.volume);
        Assert.True(menu.SounOn.gameObject.activeSelf);
        Assert.False(menu.soundOff.gameObject.activeSelf);

        Engine.Tap(KeyCode.Escape);
        Engine.Frame();
        Assert.True(menu.Quit.enabled);
        // No closes the quit canvas and shows the main menu again, while Yes asks the engine to
        // quit.
        menu.OnNoClick();
        Assert.False(menu.Quit.enabled);
        Assert.True(menu.MainMenu.enabled);
        menu.OnYesClick();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void TheGarageStopsAtBothEndsAndTheSelectedTruckOpensTheLevels()
    {
        // Time starts stopped so the test can see the scroller restart it on its first frame.
        Time.timeScale = 0;
        var garage = new GameObject("Garage");
        var croller = Add<SelectionCroller>("Trucks");
        croller.transform.parent = garage.transform;
        croller.trucks = new[] { new GameObject("White Truck"), new GameObject("Tow Truck"), new GameObject("kipplader") };
        croller.levelObj = Add<Canvas>("Levels");
        croller.levelObj.enabled = false;
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { true, false, false }, croller.trucks.Select(t => t.activeSelf));

        // Prev on the first truck and a third Next on the last one are both ignored, so the shown
        // index stays inside the array.
        croller.PrevBtn();
        Assert.Equal(new[] { true, false, false }, croller.trucks.Select(t => t.activeSelf));
        croller.NextBtn();
        croller.NextBtn();
        croller.NextBtn();
        Assert.Equal(new[] { false, false, true }, croller.trucks.Select(t => t.activeSelf));
        croller.PrevBtn();
        // Select stores the shown truck's name, turns the levels canvas on and hides the garage
        // object that parents the scroller.
        croller.SelectBtn();
        Assert.Equal("Tow Truck", PlayerPrefs.GetString("PlayerCar"));
        Assert.True(croller.levelObj.enabled);
        Assert.False(garage.activeSelf);
    }

    [Fact]
    public void OnlyUnlockedLevelsCanBeChosenAndTheChoiceLoadsAfterAboutTwoSeconds()
    {
        Add<AdsManager>("AdsManager");
        var manager = Add<LevelManager>("LevelManager");
        manager.levelButtons = Many<Button>("Level", 3);
        manager.lockImage = Many<Image>("Lock", 3);
        manager.loading = new GameObject("Loading");
        // Unlock2 is left unset, so only level 2 gets a disabled button and a visible lock.
        PlayerPrefs.SetInt("Unlock1", 1);
        PlayerPrefs.SetInt("Unlock3", 1);
        Engine.Frame();
        Assert.Equal(new[] { true, false, true }, manager.levelButtons.Select(b => b.enabled));
        Assert.Equal(new[] { false, true, false }, manager.lockImage.Select(i => i.enabled));
        Assert.False(manager.loading.activeSelf);

        manager.checkLevel(3);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        // After 100 frames the loading object shows but no scene is loaded yet. After 30 more
        // frames scene 1 loads, about two seconds after the choice.
        Frames(100);
        Assert.True(manager.loading.activeSelf);
        Assert.Null(Engine.Scene);
        Frames(30);
        Assert.Equal("1", Engine.Scene);
    }

    [Fact]
    public void TheLevelSelectIgnoresLockedLevelsAndShowsTheSpinnerWhileAnOpenOneLoads()
    {
        Add<AdsManager>("AdsManager");
        var selector = Add<LevelSelector>("LevelSelector");
        selector.Locks = Enumerable.Range(1, 3).Select(i => new GameObject("Lock " + i)).ToArray();
        selector.ButtonsAll = Many<Button>("Level", 3);
        foreach (var button in selector.ButtonsAll)
            button.interactable = false;
        selector.RectMain = Add<RectTransform>("Levels");
        selector.RectMain.anchoredPosition = new Vector2(0, 300);
        selector.LoadingSign = new GameObject("Loading");
        // With UnlockedLevel at 2, locks show only above level 2, and buttons up to it become
        // interactable even though all start off.
        PlayerPrefs.SetInt("UnlockedLevel", 2);
        Engine.Frame();
        Assert.Equal(new[] { false, false, true }, selector.Locks.Select(l => l.activeSelf));
        Assert.Equal(new[] { true, true, false }, selector.ButtonsAll.Select(b => b.interactable));
        Assert.Equal(new Vector2(0, 0), selector.RectMain.anchoredPosition);

        // A locked level neither loads a scene nor writes the lowercase level key.
        selector.Goto_Level_X(3);
        Assert.Null(Engine.Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("level"));

        var log = Logged(() =>
        {
            // An open level asks for scene 1 and shows LoadingSign within the same call, and the
            // spinner logs its start and stop within the next 181 frames.
            selector.Goto_Level_X(2);
            Assert.Equal("1", Engine.Scene);
            Assert.True(selector.LoadingSign.activeSelf);
            Frames(181);
        });
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.Equal("activity indicator style Small\nactivity indicator started\nactivity indicator stopped\n", log);

        selector.BackToMenu();
        Assert.Equal("0", Engine.Scene);
    }
}
