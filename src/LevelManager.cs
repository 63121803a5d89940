/*
 * Preloads scene 1 as soon as the menu starts but holds back its activation, and unlocks each
 * level button whose Unlock pref, numbered from 1, equals 1. Picking a level saves it under
 * "Level", shows the loading object one second later, and lets the preloaded scene activate after
 * one more second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour 
{
	public Button[] levelButtons;
	public Image[] lockImage;
	public GameObject loading;
	AsyncOperation asyncScene;
	void Start () 
	{
		asyncScene = SceneManager.LoadSceneAsync(1);
		asyncScene.allowSceneActivation=false;
		
		loading.SetActive(false);
		for (int i = 0; i < levelButtons.Length; i++) 
		{
			levelButtons [i].enabled = false;
			// lockImage needs at least as many entries as levelButtons, or this indexing throws.
			lockImage [i].enabled = true;
		}
		for (int i = 0; i < levelButtons.Length; i++) 
		{
			if (PlayerPrefs.GetInt ("Unlock" + (i+1)) == 1) 
			{
				levelButtons [i].enabled = true;
				lockImage [i].enabled = false;
			}
		}
	}

	void Update () 
	{
		
	}
	public void checkLevel(int n)
    {
		StartCoroutine (LoadChosenLevel (n));
	}
	IEnumerator LoadChosenLevel(int n)
	{
		PlayerPrefs.SetInt ("Level" , n);
		yield return new WaitForSeconds (1);
		loading.SetActive (true);
		yield return new WaitForSeconds (1);
		asyncScene.allowSceneActivation=true;
		AdsManager.HideAdmobBanner ();
	}
}
