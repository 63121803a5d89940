using UnityEngine;

public class QuitAdCall : MonoBehaviour {
	
	private bool once= true;
	// Use this for initialization
	void Start () {
		// Restores normal time, since completing a level leaves timeScale at 0.
		Time.timeScale = 1;
		once = true;
		// Initializes Unity Ads when the scene starts.
		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
	}
	
	// Update is called once per frame
	void Update () {
		if(once)
		{

			once = false;
		}
		
	}

}
