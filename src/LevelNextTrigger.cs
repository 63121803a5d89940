/*
 * When an object tagged Truck enters this trigger, hides the RCCCanvas object, shows the
 * level-complete canvas, freezes time and calls the ad display.
 */
using UnityEngine;

public class LevelNextTrigger : MonoBehaviour {

	public Canvas LevelComplete;
	public GameObject target;
	// Use this for initialization
	void Start () {
		LevelComplete.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider col)
	{
		print ("Triggred");
		print (col);
		if(col.gameObject.tag =="Truck"){
			GameObject.Find("RCCCanvas").SetActive(false);
			LevelComplete.enabled = true;		
			print ("Truck Entered");
			// A time scale of 0 stops physics and scaled-time updates until it is raised again.
			Time.timeScale = 0;

			AdsManager.smartAds();
			AdsManager.ShowAdmobBanner();
		}
	}

}
