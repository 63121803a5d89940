/*
 * Checks the parking scene through parking, hurdle contacts and the timer. The nested Level helper
 * sets the level and VehicleType prefs, builds the objects the scripts find by name or tag, wires
 * the rest through fields and runs two frames. Park, Hit and Leave then stand in for the truck's
 * movement and collisions.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ParkingTests : SceneTest
{
    /// <summary>A parking level as its scene holds it: four trucks tagged Player, the camera, the canvases, the radial.</summary>
    class Level
    {
        public readonly GameObject[] levels = { new GameObject("Level 1"), new GameObject("Level 2") };
        public readonly GameObject hurdle = new GameObject("Hurdle");
        public readonly RCCCarCamera camera = Add<RCCCarCamera>("Main Camera");
        public readonly Canvas complete = Add<Canvas>("LevelComplete"), gameOver = Add<Canvas>("GameOver");
        public readonly Text chances = Add<Text>("Chances"), time = Add<Text>("Time"), yourTime = Add<Text>("Your Time"), bestTime = Add<Text>("Best Time");
        public GameObject truck;

        public Level(int level, int vehicleType, string truckName)
        {
            PlayerPrefs.SetInt("level", level);
            PlayerPrefs.SetInt("VehicleType", vehicleType);
            // The parking area sits at (10, 0, 10), and Park puts the truck at (10.5, 0, 9.5),
            // half a unit off on x and z.
            new GameObject("Parking Area").transform.position = new Vector3(10, 0, 10);
            foreach (var name in new[] { "White Truck", "Tow Truck", "Blue Truck", "Yellow Truck" })
            {
                var truck = new GameObject(name) { tag = "Player" };
                truck.AddComponent<RCCCarCameraConfig>().enabled = false;
                truck.AddComponent<Rigidbody>();
                truck.AddComponent<CollisionEnablingScript>();
            }
            // truckName is looked up before the frames run, while all four trucks still exist, and
            // it must name the truck the scene keeps for vehicleType.
            truck = GameObject.Find(truckName);
            camera.enabled = false;
            camera.gameObject.AddComponent<RCCCamManager>().enabled = false;
            var canvas = Add<CanvasController>("Canvas");
            canvas.LevelComplete = complete;
            canvas.GameOver = gameOver;
            var radial = new GameObject("Radial");
            radial.AddComponent<Image>();
            radial.AddComponent<RadialSlider>();
            hurdle.AddComponent<HurdlesCollisionScript>();
            var mode = Add<GameModeSelection>("GameController");
            mode.LevelObjects = levels;
            mode.MainCamera = camera.gameObject;
            var play = mode.gameObject.AddComponent<GamePlayController>();
            play.enabled = false;
            play.RedialImage = radial;
            play.MainCanvas = canvas;
            play.TotalChancesLabel = chances;
            var timer = mode.gameObject.AddComponent<TimeCalculation>();
            timer.CurrentTime = time;
            timer.ThisLevelsTime = yourTime;
            timer.PreviousBestTime = bestTime;
            Frames(2);
        }

        public void Park() => truck.transform.position = new Vector3(10.5f, 0, 9.5f);

        public void Hit()
        {
            // Hit sends the collision to both sides, hurdle first and then truck, as one contact.
            hurdle.SendMessage("OnCollisionEnter", new Collision(truck));
            truck.SendMessage("OnCollisionEnter", new Collision(hurdle));
        }

        public void Leave() => truck.SendMessage("OnCollisionExit", new Collision(hurdle));
    }

    [Fact]
    public void TheSavedLevelAndTruckAreShownAndParkingUntilTheRadialFillsCompletesTheLevel()
    {
        var scene = new Level(2, 3, "Tow Truck");
        Assert.False(scene.levels[0].activeSelf);
        Assert.True(scene.levels[1].activeSelf);
        Assert.Same(scene.truck.transform, scene.camera.playerCar);
        Assert.True(scene.camera.enabled);
        // White Truck wasn't chosen and no longer exists in the scene.
        Assert.Null(GameObject.Find("White Truck"));

        scene.Park();
        // After 170 frames in the area the level is not yet complete, but by 190 it is, so the
        // truck must stay parked while the radial fills.
        Frames(170);
        Assert.False(scene.complete.enabled);
        Frames(20);
        Assert.True(scene.complete.enabled);
        Assert.True(scene.truck.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevel"));
    }

    [Fact]
    public void ReplayingALevelKeepsLaterLevelsOpenAndTheNextSceneStartsWithAnEmptyRadial()
    {
        PlayerPrefs.SetInt("UnlockedLevel", 3);
        var first = new Level(1, 1, "White Truck");
        first.Park();
        Frames(190);
        Assert.True(first.complete.enabled);
        // Finishing level 1 doesn't lower the stored unlock of 3.
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevel"));

        // NewRun is left out, so statics from the finished level carry into the next scene as
        // within one run of the app, yet the radial must still start empty.
        Engine.Clear();
        var next = new Level(2, 1, "White Truck");
        Frames(5);
        Assert.False(next.complete.enabled);
    }

    [Fact]
    public void EachHurdleContactCostsOneChanceAndTheThirdShowsGameOverOnce()
    {
        var scene = new Level(1, 1, "White Truck");
        // Two Hits with no Leave between them cost one chance, leaving 2.
        scene.Hit();
        scene.Hit();
        Engine.Frame();
        Assert.Equal("2", scene.chances.text);

        // Leaving and hitting again counts as a new contact, leaving 1 chance and no game over
        // yet.
        scene.Leave();
        scene.Hit();
        scene.Leave();
        Engine.Frame();
        Assert.Equal("1", scene.chances.text);
        Assert.False(scene.gameOver.enabled);

        scene.Hit();
        Engine.Frame();
        Assert.True(scene.gameOver.enabled);
        // Game over is switched off by hand and stays off on the next frame, so it is shown once
        // rather than on every frame.
        scene.gameOver.enabled = false;
        Engine.Frame();
        Assert.False(scene.gameOver.enabled);
    }

    [Fact]
    public void TheTimerPadsSecondsAndOnlyBeatingAStoredRecordEarnsCoins()
    {
        var slow = new Level(1, 1, "White Truck");
        Frames(8365);
        // The seconds are padded to two digits while the minutes are not.
        Assert.Equal("2:05", slow.time.text);
        slow.Park();
        Frames(190);
        Assert.Equal("Your Time: 2:08", slow.yourTime.text);
        Assert.Equal("Best Time: 2:08", slow.bestTime.text);
        // The best time is stored in seconds, so 2:08 is 128. With no earlier record, that first
        // finish earns no coins.
        Assert.Equal(128, PlayerPrefs.GetInt("BestTimeL1"));
        Assert.Equal(0, PlayerPrefs.GetInt("TOTALCOINS"));

        Engine.Clear();
        NewRun(); // the next level of the same run would record 0:00 at once: isSuccess is still set
        var fast = new Level(1, 1, "White Truck");
        fast.Park();
        Frames(190);
        Assert.Equal("Your Time: 0:02", fast.yourTime.text);
        Assert.Equal("Best Time: 2:08", fast.bestTime.text);
        // A run of 2 seconds beats the stored 128, so it is saved and earns 5 coins, while the
        // best-time label still shows the previous record.
        Assert.Equal(2, PlayerPrefs.GetInt("BestTimeL1"));
        Assert.Equal(5, PlayerPrefs.GetInt("TOTALCOINS"));
    }
}
