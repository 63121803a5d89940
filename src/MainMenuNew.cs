/*
 * Draws the main menu with immediate-mode GUI and shows one of three screens based on two flags:
 * the turn-control settings screen when iscontrole is set, a quit dialog when isQuit is set, and
 * the main menu otherwise. Settings take precedence over the quit dialog. Update toggles isQuit on
 * each Escape release, and buttons inside the screens set or clear the flags. OnGUI relies on
 * Start having loaded every texture, filled the GUIStyle backgrounds and computed the fixed button
 * rectangles. Choices persist through the PlayerPrefs keys "TurnControl" and "Sound".
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuNew : MonoBehaviour
{
    /// <summary>
    /// Static and true from the start, so it is true only once per app run. Start uses it to
    /// apply first-run defaults just on the first menu load, not on every return to the menu.
    /// </summary>
    [NonSerialized]
    public static bool firstMenuLoad = true;

    /// <summary>
    /// Full-screen image for the main menu. This and the next three textures are loaded from
    /// Resources in Start, so they are null until Start runs.
    /// </summary>
    private Texture2D backgroundScreen1;

    private Texture2D settingsMenubg;

    private Texture2D Quitbg;

    private Texture2D BottomBar;

    /// <summary>
    /// Start replaces the normal, hover and active backgrounds of these button styles with
    /// Resources textures. SoundOn, SoundOff, Quittaxture and TryMetaxture are not assigned here,
    /// so they keep their serialized settings.
    /// </summary>
    public GUIStyle playStyle;

    public GUIStyle rateStyle;

    public GUIStyle moreStyle;

    public GUIStyle SoundOn;

    public GUIStyle SoundOff;

    public GUIStyle settingbtn;

    public GUIStyle steeringtexture;

    public GUIStyle tiltTEXTURE;

    public GUIStyle tiltTEXTUREselected;

    public GUIStyle titleTexture;

    public GUIStyle steeringtextureselcted;

    public GUIStyle backtaxture;

    public GUIStyle Quittaxture;

    public GUIStyle TryMetaxture;

    public Texture2D LoadingTex;

    /// <summary>
    /// Main-menu background and three bottom-row button rectangles. Start computes them once from
    /// the 800x480 reference layout, so they match the screen size at that moment only.
    /// </summary>
    private Rect backgroundScreenPos1;

    private Rect playPos;

    private Rect ratePos;

    private Rect morePos;

    /// <summary>
    /// True while the turn-control settings screen is shown. The settings button in showGUI sets
    /// it, and the back button in showcontrole clears it.
    /// </summary>
    private bool iscontrole;

    /// <summary>
    /// True while the quit dialog is shown. Escape toggles it in Update, and either dialog button
    /// clears it.
    /// </summary>
    private bool isQuit;

    /// <summary>
    /// Set by the Play button so that showGUI draws LoadingTex. Start resets it.
    /// </summary>
    public bool loading;

    public virtual void Start()
    {
        loading = false;
        AdsManager.ShowUnityBanner();
        if (firstMenuLoad)
        {
            // Overwrites any saved turn-control choice, so every app run starts with steering. A
            // tilt choice lasts only within the current run.
            PlayerPrefs.SetString("TurnControl", "steering");
            PlayerPrefs.Save();
            // Only a missing or unrecognized Sound value is replaced. A saved On or Off survives
            // across runs.
            if (PlayerPrefs.GetString("Sound") != "On" && PlayerPrefs.GetString("Sound") != "Off")
            {
                PlayerPrefs.SetString("Sound", "On");
                PlayerPrefs.Save();
                AudioListener.volume = 1.0f;
            }
            firstMenuLoad = false;
        }
        backgroundScreen1 = (Texture2D)Resources.Load("MainMenu/bg");
        settingsMenubg = (Texture2D)Resources.Load("BG");
        Quitbg = (Texture2D)Resources.Load("Dialog1");
        BottomBar = (Texture2D)Resources.Load("BottomBar");
        // Each control toggle has an off style and a selected style. showcontrole picks between
        // them using the saved TurnControl value.
        steeringtexture.normal.background = (Texture2D)Resources.Load("Control_Slim_off 1");
        steeringtexture.hover.background = (Texture2D)Resources.Load("Control_Slim_off 1");
        steeringtexture.active.background = (Texture2D)Resources.Load("Control_Slim_off 1");
        steeringtextureselcted.normal.background = (Texture2D)Resources.Load("Control_Slim_on 1");
        steeringtextureselcted.hover.background = (Texture2D)Resources.Load("Control_Slim_on 1");
        steeringtextureselcted.active.background = (Texture2D)Resources.Load("Control_Slim_on 1");
        backtaxture.normal.background = (Texture2D)Resources.Load("Back1");
        backtaxture.hover.background = (Texture2D)Resources.Load("Back1-Off");
        backtaxture.active.background = (Texture2D)Resources.Load("Back1-Off");
        tiltTEXTURE.normal.background = (Texture2D)Resources.Load("Control_tilt_off 1");
        tiltTEXTURE.hover.background = (Texture2D)Resources.Load("Control_tilt_off 1");
        tiltTEXTURE.active.background = (Texture2D)Resources.Load("Control_tilt_off 1");
        tiltTEXTUREselected.normal.background = (Texture2D)Resources.Load("Control_tilt_on 1");
        tiltTEXTUREselected.hover.background = (Texture2D)Resources.Load("Control_tilt_on 1");
        tiltTEXTUREselected.active.background = (Texture2D)Resources.Load("Control_tilt_on 1");
        settingbtn.normal.background = (Texture2D)Resources.Load("Setting_off");
        settingbtn.hover.background = (Texture2D)Resources.Load("Setting_on");
        settingbtn.active.background = (Texture2D)Resources.Load("Setting_on");
        playStyle.normal.background = (Texture2D)Resources.Load("MainMenu/Start-off");
        playStyle.hover.background = (Texture2D)Resources.Load("MainMenu/Start-on");
        playStyle.active.background = (Texture2D)Resources.Load("MainMenu/Start-on");
        rateStyle.normal.background = (Texture2D)Resources.Load("MainMenu/share-n");
        rateStyle.hover.background = (Texture2D)Resources.Load("MainMenu/share_h");
        rateStyle.active.background = (Texture2D)Resources.Load("MainMenu/share_h");
        moreStyle.normal.background = (Texture2D)Resources.Load("MainMenu/more-games_off");
        moreStyle.hover.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
        moreStyle.active.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
        titleTexture.normal.background = (Texture2D)Resources.Load("title");
        // GetWidth(800) and GetHeight(480) return the full screen size, so the background fills
        // the screen. Button sizes use GetWidth for both sides to stay square. On 1600x960,
        // playPos is at x 1390, y 840 and measures 100 by 100.
        backgroundScreenPos1 = new Rect(0, 0, GetWidth(800), GetHeight(480));
        playPos = new Rect(GetWidth(695), GetHeight(420), GetWidth(50), GetWidth(50));
        ratePos = new Rect(GetWidth(375), GetHeight(420), GetWidth(50), GetWidth(50));
        morePos = new Rect(GetWidth(220), GetHeight(420), GetWidth(50), GetWidth(50));
        isQuit = false;
    }

    public virtual void Update()
    {
        // Each Escape release flips isQuit, and the else stops the second check from undoing the
        // first in the same frame. While the settings screen is up, the flag still flips, but
        // OnGUI does not show the dialog until settings close.
        if (Input.GetKeyUp(KeyCode.Escape) && !isQuit)
        {
            isQuit = true;
        }
        else
        {
            if (Input.GetKeyUp(KeyCode.Escape) && isQuit)
            {
                isQuit = false;
            }
        }
    }

    public virtual void OnGUI()
    {
        // Exactly one screen is drawn per GUI pass, and settings win over the quit dialog.
        if (iscontrole)
        {
            showcontrole();
        }
        else if (isQuit)
        {
            Quit();
        }
        else
        {
            showGUI();
        }
    }

    public virtual void Quit()
    {
        // Both dialog buttons share one row at half the screen height. Their height is a third of
        // their width: 0.2 * 0.25 = 0.05 of the screen width, against a width of 0.15.
        GUI.DrawTexture(new Rect(0, 0, GetWidth(800), GetHeight(480)), Quitbg);
        if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.width * 0.2f * 0.25f), string.Empty, Quittaxture))
        {
            // Clearing the flag first means the menu comes back if Application.Quit is ignored, as
            // it is in the editor.
            isQuit = false;
            Application.Quit();
        }
        if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.width * 0.2f * 0.25f), string.Empty, TryMetaxture))
        {
            isQuit = false;
        }
    }

    public virtual void showcontrole()
    {
        GUI.DrawTexture(new Rect(0, 0, GetWidth(800), GetHeight(480)), settingsMenubg);
        if (GUI.Button(new Rect(Screen.width * 0.12f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.width * 0.1f * 0.71f), string.Empty, backtaxture))
        {
            iscontrole = false;
        }
        // The saved choice is read on every GUI pass, so a click shows its new highlight on the
        // next pass. Any value other than "steering" highlights tilt. Pressing the
        // already-selected button simply saves the same value again.
        if (PlayerPrefs.GetString("TurnControl") == "steering")
        {
            if (GUI.Button(new Rect(Screen.width * 0.17f, Screen.height * 0.39f, Screen.width * 0.3f, Screen.width * 0.3f * 0.58f), string.Empty, steeringtextureselcted))
            {
                PlayerPrefs.SetString("TurnControl", "steering");
                PlayerPrefs.Save();
            }
            if (GUI.Button(new Rect(Screen.width * 0.53f, Screen.height * 0.39f, Screen.width * 0.3f, Screen.width * 0.3f * 0.58f), string.Empty, tiltTEXTURE))
            {
                PlayerPrefs.SetString("TurnControl", "accelometer");
                PlayerPrefs.Save();
            }
        }
        else
        {
            if (GUI.Button(new Rect(Screen.width * 0.17f, Screen.height * 0.39f, Screen.width * 0.3f, Screen.width * 0.3f * 0.58f), string.Empty, steeringtexture))
            {
                PlayerPrefs.SetString("TurnControl", "steering");
                PlayerPrefs.Save();
            }
            if (GUI.Button(new Rect(Screen.width * 0.53f, Screen.height * 0.39f, Screen.width * 0.3f, Screen.width * 0.3f * 0.58f), string.Empty, tiltTEXTUREselected))
            {
                PlayerPrefs.SetString("TurnControl", "accelometer");
                PlayerPrefs.Save();
            }
        }
    }

    public virtual void showGUI()
    {
        GUI.DrawTexture(backgroundScreenPos1, backgroundScreen1);
        // The title and bottom bar are sized from screen width alone, which keeps their aspect.
        // The bar's top sits 0.072 of the width above the bottom edge.
        GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.width * 0, Screen.width * 0.7f, Screen.width * 0.18f), titleTexture.normal.background);
        GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height - Screen.width * 0.072f, Screen.width, Screen.width * 0.0722f), BottomBar);
        if (loading)
        {
            // LoadingTex appears only after the Play button below sets loading, on a later GUI
            // pass while this menu is still being drawn.
            GUI.DrawTexture(new Rect(Screen.width * 0.7f, GetHeight(380), Screen.width * 0.3f, GetHeight(20)), LoadingTex);
        }
        // The settings button shares the bottom row at GetHeight(420) and is square, 0.063 of the
        // screen width per side.
        if (GUI.Button(new Rect(Screen.width * 0.065f, GetHeight(420), Screen.width * 0.063f, Screen.width * 0.063f), string.Empty, settingbtn))
        {
            iscontrole = true;
        }
        if (GUI.Button(playPos, string.Empty, playStyle))
        {
            Application.LoadLevel("SelectionMenu");
            loading = true;
        }
        if (GUI.Button(ratePos, string.Empty, rateStyle))
        {
            SocialNetworks.ShareURL("Pak Cargo Transporter", "https://play.google.com/store/apps/details?id=com.example.cargotransporter");
        }
        if (GUI.Button(morePos, string.Empty, moreStyle))
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
        }
        // Only one sound button is drawn: the && skips GUI.Button unless Sound matches, so the
        // same rectangle shows either SoundOff or SoundOn. A click saves the opposite value and
        // sets AudioListener.volume to match. If Sound held neither value, no button would appear;
        // Start's first-load default makes it On or Off.
        if (PlayerPrefs.GetString("Sound") == "Off" && GUI.Button(new Rect(Screen.width * 0.66f, GetHeight(420), Screen.width * 0.063f, Screen.width * 0.063f), string.Empty, SoundOff))
        {
            PlayerPrefs.SetString("Sound", "On");
            PlayerPrefs.Save();
            AudioListener.volume = 1.0f;
        }
        if (PlayerPrefs.GetString("Sound") == "On" && GUI.Button(new Rect(Screen.width * 0.66f, GetHeight(420), Screen.width * 0.063f, Screen.width * 0.063f), string.Empty, SoundOn))
        {
            PlayerPrefs.SetString("Sound", "Off");
            PlayerPrefs.Save();
            AudioListener.volume = 0f;
        }
    }

    /// <summary>
    /// Maps a y value or height from the 480-pixel-high reference layout to pixels, truncated to
    /// int. On a 720-high screen, GetHeight(420) is 87.5% of 720, which is 630.
    /// </summary>
    public virtual int GetHeight(float value)
    {
        var percent = value * 100 / 480;
        return (int)(Screen.height * percent / 100);
    }

    /// <summary>
    /// Does the same mapping for x values and widths against an 800-wide reference. On a 1280-wide
    /// screen, GetWidth(695) is 86.875% of 1280, which is 1112.
    /// </summary>
    public virtual int GetWidth(float value)
    {
        var percent = value * 100 / 800;
        return (int)(Screen.width * percent / 100);
    }
}
