/*
 * The constructor builds one level scene with the ad manager, four tagged trucks, the game
 * manager's canvases, two levels with their spawners and a finish trigger. The tests then check
 * what GameManager does from the PlayerCar and Level keys and through its button handlers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level scene that GameManager runs by "PlayerCar" and "Level", with its finish trigger.</summary>
public class LevelTests : SceneTest
{
    readonly GameObject[] trucks;
    readonly GameManager manager;
    readonly LevelNextTrigger finish;

    public LevelTests()
    {
        Add<AdsManager>("AdsManager");
        // The Truck tag and the colliders let the finish trigger tell a truck from another
        // collider, as the untagged Jeep below shows.
        trucks = new[] { "Truck_Trailer", "White Truck", "Tow Truck", "kipplader" }.Select(name => new GameObject(name) { tag = "Truck" }).ToArray();
        foreach (var truck in trucks)
            truck.AddComponent<Collider>();
        // RCCCanvas is only ever looked up by name, and completing the level must remove it.
        new GameObject("RCCCanvas");
        manager = Add<GameManager>("GameManager");
        manager.GameOver = Add<Canvas>("GameOver");
        manager.PauseMenu = Add<Canvas>("PauseMenu");
        manager.LevelComplete = Add<Canvas>("LevelComplete");
        manager.Levels = new[] { new GameObject("Level 1"), new GameObject("Level 2") };
        manager.Spawner = new[] { new GameObject("Spawner 1"), new GameObject("Spawner 2") };
        // Only the second spawner is moved, so a truck landing at (5, 1, 7) proves that Level 2
        // picks the second spawner, just as it picks the second level object.
        manager.Spawner[1].transform.position = new Vector3(5, 1, 7);
        finish = Add<LevelNextTrigger>("Finish");
        finish.LevelComplete = manager.LevelComplete;
    }

    [Fact]
    public void TheChosenTruckSpawnsInTheChosenLevelAndATruckAtTheFinishCompletesIt()
    {
        PlayerPrefs.SetString("PlayerCar", "kipplader");
        PlayerPrefs.SetInt("Level", 2);
        Engine.Frame();
        Assert.Equal(new[] { false, false, false, true }, trucks.Select(t => t.activeSelf));
        Assert.Equal(new[] { false, true }, manager.Levels.Select(l => l.activeSelf));
        Assert.Equal(new Vector3(5, 1, 7), trucks[3].transform.position);
        Assert.False(manager.LevelComplete.enabled);

        var other = new GameObject("Jeep").AddComponent<Collider>();
        // SendMessage calls the trigger directly with the Jeep's collider, and an untagged
        // collider must leave the level unfinished.
        finish.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.False(manager.LevelComplete.enabled);
        Assert.Contains("AdMob interstitial shown", Logged(() => finish.gameObject.SendMessage("OnTriggerEnter", trucks[3].GetComponent<Collider>())));
        Assert.True(manager.LevelComplete.enabled);
        Assert.Equal(0, Time.timeScale);
        Assert.Null(GameObject.Find("RCCCanvas"));

        // Next stores Unlock2 as 1, advances Level from 2 to 3 and reloads scene 1.
        manager.OnNextClick();
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock2"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Equal("1", Engine.Scene);
    }

    [Fact]
    public void PauseStopsTimeAndSoundUntilResumeAndRestartOrTheMainMenuRunTimeAgain()
    {
        PlayerPrefs.SetString("PlayerCar", "White Truck");
        PlayerPrefs.SetInt("Level", 1);
        Engine.Frame();
        manager.OnPauseClick();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(manager.PauseMenu.enabled);
        manager.OnResumeClick();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.False(manager.PauseMenu.enabled);

        manager.OnPauseClick();
        // Restart and main menu are each called while paused, so each must set timeScale back to 1
        // on its own.
        manager.OnRestartClick();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("1", Engine.Scene);
        manager.OnPauseClick();
        manager.OnMainMenuClick();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("0", Engine.Scene);
    }
}
