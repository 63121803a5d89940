/*
 * Lets the player browse the vehicle objects in Arr, buy locked ones with coins and pick one to
 * play. The static count indexes the shown vehicle, and highestCar, read from the "HighestCar"
 * key, is how many are unlocked. Awake resets count and activates only the first object, and Start
 * loads the textures. OnGUI handles buying, the arrow buttons and play, while Update keeps the
 * current vehicle active and spinning. Choosing play stores the object's name under "PlayerCar"
 * and loads LevelsMenu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SelectionMenu : MonoBehaviour
{
    public GUIStyle Back;

    public GUIStyle playStyle;

    public GUIStyle LeftButton;

    public GUIStyle RightButton;

    /// <summary>
    /// Index of the vehicle being shown. It is static and reset to 0 in Awake each time this scene
    /// loads.
    /// </summary>
    [NonSerialized]
    public static int count;

    public GameObject[] Arr;

    /// <summary>
    /// Count of unlocked vehicles. Index count is playable while count + 1 &lt;= highestCar.
    /// </summary>
    private int highestCar;

    public GUIStyle TimeStyle;

    public GUIStyle Lock1;

    public GUIStyle Lock2;

    public Texture2D TruckDetail1;

    public Texture2D TruckDetail2;

    public Texture2D TruckDetail3;

    public Texture2D menu;

    public virtual void Awake()
    {
        // GetInt returns 0 for a missing key, so a first run unlocks only the first vehicle. Awake
        // assumes Arr holds at least three objects.
        if (PlayerPrefs.GetInt("HighestCar") == 0)
        {
            PlayerPrefs.SetInt("HighestCar", 1);
        }
        highestCar = PlayerPrefs.GetInt("HighestCar");
        count = 0;
        Arr[0].SetActive(true);
        Arr[1].SetActive(false);
        Arr[2].SetActive(false);
    }

    public virtual void Start()
    {
        AdsManager.ShowUnityBanner();
        TimeStyle.fontSize = GetFontSize(22);
        TimeStyle.font = Resources.Load("arial") as Font;
        TimeStyle.fontStyle = FontStyle.BoldAndItalic;
        TimeStyle.alignment = TextAnchor.MiddleCenter;
        TimeStyle.normal.background = Resources.Load("timerds") as Texture2D;
        Lock1.normal.background = Resources.Load("60") as Texture2D;
        Lock2.normal.background = Resources.Load("120") as Texture2D;
        TruckDetail1 = Resources.Load("Details1") as Texture2D;
        TruckDetail2 = Resources.Load("Details2") as Texture2D;
        TruckDetail3 = Resources.Load("Details3") as Texture2D;
        menu = Resources.Load("BottomBar") as Texture2D;
    }

    public virtual void Update()
    {
        // Reactivates the chosen vehicle every frame, which is what makes it appear after an arrow
        // click deactivates the others. The spin is 0.8 degrees per frame, so its speed follows
        // the frame rate.
        Arr[count].SetActive(true);
        Arr[count].transform.Rotate(Vector3.up, 0.8f);
    }

    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0.85f, Screen.width, Screen.width * 0.11f), menu);
        // The coin balance is read from TOTALCOINS on every pass, so purchases show at once.
        GUI.Label(new Rect(Screen.width * 0.83f, Screen.height * 0.02f, Screen.width * 0.15f, Screen.width * 0.15f * 0.35f), PlayerPrefs.GetInt("TOTALCOINS").ToString(), TimeStyle);
        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.87f, Screen.width * 0.09f, Screen.width * 0.09f * 0.71f), string.Empty, Back))
        {
            Application.LoadLevel("MainMenu");
        }
        // Locked vehicles show a buy button: index 1 costs 60 coins and index 2 costs 120. The
        // button is drawn even when coins are short, but a click then does nothing. For example,
        // 150 coins on index 1 leaves 90 and sets HighestCar to 2. Because HighestCar is a count,
        // buying index 2 from 1 also unlocks index 1.
        if (!(count + 1 <= highestCar))
        {
            if (count == 1 && GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.width * 0.2f * 0.33f), string.Empty, Lock1) && count == 1 && PlayerPrefs.GetInt("TOTALCOINS") >= 60)
            {
                PlayerPrefs.SetInt("TOTALCOINS", PlayerPrefs.GetInt("TOTALCOINS") - 60);
                // This check stops a purchase from lowering a higher saved unlock count.
                if (PlayerPrefs.GetInt("HighestCar") <= 1)
                {
                    PlayerPrefs.SetInt("HighestCar", 2);
                    highestCar = PlayerPrefs.GetInt("HighestCar");
                }
            }
            if (count == 2 && GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.width * 0.2f * 0.33f), string.Empty, Lock2) && count == 2 && PlayerPrefs.GetInt("TOTALCOINS") >= 120)
            {
                PlayerPrefs.SetInt("TOTALCOINS", PlayerPrefs.GetInt("TOTALCOINS") - 120);
                if (PlayerPrefs.GetInt("HighestCar") <= 2)
                {
                    PlayerPrefs.SetInt("HighestCar", 3);
                    highestCar = PlayerPrefs.GetInt("HighestCar");
                }
            }
        }
        // Picks the detail strip for the shown vehicle; an index beyond 2 draws none.
        if (count == 0)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.19f, Screen.height * 0.89f, Screen.width * 0.61f, Screen.width * 0.61f * 0.11f), TruckDetail1);
        }
        else
        {
            if (count == 1)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.19f, Screen.height * 0.89f, Screen.width * 0.61f, Screen.width * 0.61f * 0.11f), TruckDetail2);
            }
            else
            {
                if (count == 2)
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.19f, Screen.height * 0.89f, Screen.width * 0.61f, Screen.width * 0.61f * 0.11f), TruckDetail3);
                }
            }
        }
        // The arrows hide at the ends of Arr. After a step, every other vehicle is deactivated and
        // Update activates the new one. For example, pressing right from 0 sets count to 1 and
        // hides Arr[0] and Arr[2].
        if (count != 0)
        {
            if (GUI.Button(new Rect(Screen.width * 0.24f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, LeftButton))
            {
                if (count > 0)
                {
                    count = count - 1;
                }
                for (int i = 0; i < Arr.Length; i++)
                {
                    if (i != count)
                    {
                        Arr[i].SetActive(false);
                    }
                }
            }
        }
        if (count != Arr.Length - 1)
        {
            if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, RightButton))
            {
                if (count < 3)
                {
                    count = count + 1;
                }
                for (int i = 0; i < Arr.Length; i++)
                {
                    if (i != count)
                    {
                        Arr[i].SetActive(false);
                    }
                }
            }
        }
        // Play appears only for unlocked vehicles. It saves the shown object's name under
        // PlayerCar, starts the loading indicator and loads LevelsMenu.
        if (count + 1 <= highestCar && GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.87f, Screen.width * 0.09f, Screen.width * 0.09f * 0.71f), string.Empty, playStyle))
        {
            PlayerPrefs.SetString("PlayerCar", Arr[count].name);
            StartCoroutine(showLoading());
            Application.LoadLevel("LevelsMenu");
        }
    }

    public virtual IEnumerator showLoading()
    {
        // Shows the handheld device's large activity spinner and stops it 7 seconds later.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(7);
        Handheld.StopActivityIndicator();
    }

    public virtual int GetFontSize(int Ratio)
    {
        // Scales the font with the shorter screen side using integer division. With Ratio 22 on a
        // 1920x1080 screen, 1080 / 22 gives 49.
        return Mathf.Min(Screen.width, Screen.height) / Ratio;
    }
}
