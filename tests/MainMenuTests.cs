using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
    [Fact]
    public void PlayAsksForTheTruckShopAndEachClickOnTheSoundButtonTogglesIt()
    {
        new GameObject("AdsManager").AddComponent<AdsManager>();
        new GameObject("MainMenu").AddComponent<MainMenuNew>();
        Engine.Frame();
        Assert.Contains("texture MainMenu/bg (0, 0, 800, 480)", Engine.Drawn);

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
}
