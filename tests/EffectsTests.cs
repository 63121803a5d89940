/*
 * Checks the sound, image-effect, free-camera and turntable scripts by running frames and reading
 * back clips, draw records, saved files, PlayerPrefs and transforms. The free-camera test goes
 * through shooting, pausing and steering in one scene, so each step starts from the state the last
 * one left.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Music, image effects, the free screenshot camera, the turntable and the time text.</summary>
public class EffectsTests : SceneTest
{
    [Fact]
    public void MusicPlaysARandomTrackAndAnotherWhenItEnds()
    {
        // At 22050 samples and 44100 Hz, each clip lasts half a second, short enough for the 40
        // frames below to run past the first track's end.
        var clips = new[] { AudioClip.Create("a", 22050, 1, 44100, false), AudioClip.Create("b", 22050, 1, 44100, false) };
        var music = Add<AudioSource>("Music");
        music.gameObject.AddComponent<AudioMangaer>().audioClipArray = clips;
        var sound = Add<SoundManager>("Sound");
        sound.gameObject.AddComponent<AudioSource>();
        sound.bgMusic = clips;
        Engine.Frame();
        Assert.Contains(music.clip, clips);
        Assert.True(music.isPlaying);
        Assert.True(sound.audioSource.isPlaying);
        Frames(40);
        Assert.True(music.isPlaying);
        Assert.True(sound.audioSource.isPlaying);
    }

    [Fact]
    public void TheImageEffectsPassTheFrameThroughTheirMaterialWhileTheCameraIsOn()
    {
        var camera = Add<Camera>("Main Camera");
        camera.gameObject.AddComponent<SepiaToneEffect>();
        camera.gameObject.AddComponent<TwirlEffect>();
        camera.gameObject.AddComponent<VortexEffect>();
        Engine.Frame();
        Assert.Equal(new[]
        {
            "blit frame through SepiaToneEffect to screen",
            "blit frame through TwirlEffect _Angle=0.87266463 _Center=(0.5, 0.5) _Radius=(0.3, 0.3) to screen",
            "blit frame through VortexEffect _Angle=0.87266463 _Center=(0.5, 0.5) _Radius=(0.4, 0.4) to screen",
        }, Engine.Drawn);
        camera.enabled = false;
        Engine.Frame();
        Assert.Empty(Engine.Drawn);
    }

    [Fact]
    public void TheFreeCameraSavesNumberedScreenshotsPausesAndMoves()
    {
        var hud = Add<Canvas>("HUD");
        var camera = Add<Camera>("Free Camera");
        var free = camera.gameObject.AddComponent<screenshotcam>();
        // The shot goes to a fresh temporary folder, and path is a file prefix to which the shot
        // number and .png are appended.
        var folder = Directory.CreateTempSubdirectory().FullName;
        free.path = Path.Combine(folder, "shot");
        Engine.Frame();
        Engine.Tap(KeyCode.C);
        Engine.Frame();
        Assert.False(hud.gameObject.activeSelf);
        Assert.True(File.Exists(free.path + "1.png"));
        Directory.Delete(folder, true);
        // picnumber is read after the first shot, so the expected 2 is the number the next shot
        // will take.
        Assert.Equal(2, PlayerPrefs.GetInt("picnumber"));
        Frames(61);
        Assert.True(hud.gameObject.activeSelf);

        Engine.Tap(KeyCode.P);
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.False(camera.enabled);
        Assert.Equal(-1000, camera.depth);
        Engine.Tap(KeyCode.P);
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1000, camera.depth);

        // The axes are cleared after the Mouse X frame, so the turn isn't repeated while Vertical
        // moves the camera.
        Engine.Axes["Mouse X"] = 10;
        Engine.Frame();
        Engine.Axes.Clear();
        Engine.Axes["Vertical"] = 1;
        Engine.Frame();
        Assert.Equal(1, camera.transform.position.x, 3);
        Engine.Held.Add(KeyCode.LeftShift);
        Engine.Frame();
        // One more frame of Vertical with LeftShift held moves x from 1 to 4, three units against
        // one unshifted, and z stays 0.
        Assert.Equal(4, camera.transform.position.x, 3);
        Assert.Equal(0, camera.transform.position.z, 3);
    }

    [Fact]
    public void TheTurntableTurnsTwentyDegreesASecondAndTimesReadAsMinutesAndSeconds()
    {
        var table = Add<SelectionRotateScript>("Turntable");
        Frames(60);
        // 0.342 and 0.940 are sin and cos of 20 degrees, so 60 frames turn the table 20 degrees
        // about the vertical axis.
        Assert.Equal(0.342, table.transform.forward.x, 3);
        Assert.Equal(0.940, table.transform.forward.z, 3);

        // 3725 seconds is 1 hour, 2 minutes and 5 seconds, and the expected text keeps only the
        // minutes and seconds.
        Assert.Equal("02:05", TimerFormat.FormatTime(3725));
        Assert.Equal(24, TimerFormat.getFontSize(20));
    }
}
