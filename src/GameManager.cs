using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour {
	
	public Canvas GameOver; //Declaring Canvas Named as GameOver
	public Canvas PauseMenu; //Declaring Canvas Named as PauseMenu
	public Canvas LevelComplete;  //Declaring Canvas Named as LevelComplete
	public GameObject[] Levels;	
	public GameObject[] Spawner; //Declaring Spawner Position.
	public GameObject target;
	int currentLevel;
	bool once = true;




	/// <summary>
	/// Keeps only the truck named in PlayerPrefs "PlayerCar" active. An unmatched name leaves
	/// target null and all four trucks active.
	/// </summary>
	void Awake()
	{
		if (PlayerPrefs.GetString ("PlayerCar") == "Truck_Trailer") {
			target = GameObject.Find ("Truck_Trailer"); // Target is the Player.
			// Find returns only active objects, so each truck must still be active when it is
			// looked up here.
			GameObject.Find ("White Truck").SetActive (false); //Disabling Other Player
			GameObject.Find ("Tow Truck").SetActive (false);
			GameObject.Find ("kipplader").SetActive (false);
		}
		if (PlayerPrefs.GetString ("PlayerCar") == "kipplader") {
			target = GameObject.Find ("kipplader");
			GameObject.Find ("White Truck").SetActive (false);
			GameObject.Find ("Tow Truck").SetActive (false);
			GameObject.Find ("Truck_Trailer").SetActive (false);
		}
		if (PlayerPrefs.GetString ("PlayerCar") == "Tow Truck") {
			target = GameObject.Find ("Tow Truck");
			GameObject.Find ("White Truck").SetActive (false);
			GameObject.Find ("kipplader").SetActive (false);
			GameObject.Find ("Truck_Trailer").SetActive (false);

		}
		if (PlayerPrefs.GetString ("PlayerCar") == "White Truck") {
			target = GameObject.Find ("White Truck");
			GameObject.Find ("Tow Truck").SetActive (false);
			GameObject.Find ("kipplader").SetActive (false);
			GameObject.Find ("Truck_Trailer").SetActive (false);
		}
	}

	// Use this for initialization
	void Start () {
		AudioListener.volume=1; // Audio is enabled
		Time.timeScale = 1; //Game Started
		GameOver.enabled = false; //Disabling GameOver Menu
		PauseMenu.enabled = false; //Disabling PauseGame
		LevelComplete.enabled = false; //Disabling Level Complete Menu

		if (PlayerPrefs.GetString ("PlayerCar") == "Truck_Trailer") {
			target = GameObject.Find ("Truck_Trailer");
		}
		if (PlayerPrefs.GetString ("PlayerCar") == "kipplader") {
			target = GameObject.Find ("kipplader");
		}
		if (PlayerPrefs.GetString ("PlayerCar") == "Tow Truck") {
			target = GameObject.Find ("Tow Truck");
		}
		if (PlayerPrefs.GetString ("PlayerCar") == "White Truck") {
			target = GameObject.Find ("White Truck");
		}
		// All levels are hidden first so that at most the saved one stays visible.
		for (int i = 0; i < Levels.Length; i++) {
			Levels [i].SetActive (false);                        //Enabling only active level.
		}
		for (int i = 0; i < Levels.Length; i++) {
			// "Level" is 1-based: Level 3 shows Levels[2] and spawns at Spawner[2], so Spawner
			// needs an entry per level. If nothing matches, currentLevel stays 0 and the truck is
			// not moved.
			if (PlayerPrefs.GetInt("Level")==(i+1)) {
				Levels[i].SetActive(true);
				target.transform.position = Spawner [i].transform.position; //Setting the target which is player to spawn on the current level which is set
				currentLevel = i+1;
			}
		}
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

		AdsManager.HideAdmobBanner ();

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnNextClick()
	{
		// With currentLevel 3 this saves Unlock3 = 1 and Level = 4 before reloading scene 1.
		PlayerPrefs.SetInt ("Unlock" + currentLevel, 1);
		PlayerPrefs.SetInt ("Level", currentLevel+1);
		SceneManager.LoadScene (1);
	}

	//Main Menu on Click
	public void OnMainMenuClick()
	{
		SceneManager.LoadScene (0);
		// Time.timeScale persists across scene loads, so it has to be reset after a pause.
		Time.timeScale = 1;
	}

	//OnResume Click
	public void OnResumeClick()
	{	
		Time.timeScale = 1;
		AudioListener.volume=1;
		PauseMenu.enabled = false;
		once = true;
	}
	//Game To pause when click on Pause Menu
	public void OnPauseClick()
	{
		
		Time.timeScale = 0;
		AudioListener.volume=0;
		PauseMenu.enabled = true;
		AdsManager.smartAds ();
	}

	//Restart BUtton
	public void OnRestartClick()
	{
		// Find skips inactive objects, so RCCCanvas must already be active for this line to work.
		GameObject.Find ("RCCCanvas").SetActive (true);
		Time.timeScale = 1;
		SceneManager.LoadScene(1);
		AdsManager.HideAdmobBanner ();

	}
}
