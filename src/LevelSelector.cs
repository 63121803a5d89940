/*
 * Unlocks the first UnlockedLevel entries of the level grid, where UnlockedLevel is a saved count
 * forced to at least 1, and loads scene 1 for a chosen level. Goto_Level_X stores the choice under
 * "level" only when it is within the unlocked count, while GoToNextScene loads scene 1 with
 * whatever level is already saved.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms;


using UnityEngine.UI;
using System.Collections.Generic;

public class LevelSelector : MonoBehaviour {

	public GameObject [] Locks;
	public UnityEngine.UI.Button [] ButtonsAll;
	public RectTransform RectMain;
	

	public GameObject LoadingSign;
	 


 

	void Start () {
		
		RectMain.anchoredPosition = new Vector2 (0, 0);
		
		// GetInt gives 0 for a missing key, so a first run gets one unlocked level.
		if (PlayerPrefs.GetInt ("UnlockedLevel") == 0) {
			PlayerPrefs.SetInt ("UnlockedLevel", 1);
		}

		PlayerPrefs.Save ();
		
		// Locks and ButtonsAll need at least UnlockedLevel entries, or this indexing throws.
		for (int i = 0; i < PlayerPrefs.GetInt("UnlockedLevel"); i++) {
			Locks [i].SetActive (false);
			ButtonsAll [i].interactable = true;
		}
		
		LoadingSign.SetActive (false);

		AdsManager.smartAds();
	}



	public void Goto_Level_X(int Target_Level)
	{
		
		if (Target_Level <= PlayerPrefs.GetInt ("UnlockedLevel")) {
			PlayerPrefs.SetInt ("level", Target_Level);
			PlayerPrefs.Save ();
			StartCoroutine (showLoadingLevels ());
			Application.LoadLevel (1);

			LoadingSign.SetActive (true);
		}

	}

	public void GoToNextScene()
	{
		
		PlayerPrefs.Save ();
		
		StartCoroutine (showLoadingLevels ());
		Application.LoadLevel (1);

		
		LoadingSign.SetActive (true);
	}

	public void BackToMenu()
	{
		Application.LoadLevel (0);
	}




	IEnumerator showLoadingLevels()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator (); 
		yield return new WaitForSeconds (3); 
		Handheld.StopActivityIndicator ();
	}

}
