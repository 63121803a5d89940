/*
 * Sets up a level scene from saved choices: it reads the level number and vehicle type from
 * PlayerPrefs, leaves only the matching level object active, keeps the chosen truck and
 * deactivates the others, then points the camera at that truck. The camera scripts and
 * GamePlayController on this object are switched on only after that choice is made.
 */
using UnityEngine;

public class GameModeSelection : MonoBehaviour {
	public GameObject[] LevelObjects;
	public int sample;
	public bool IsTesting = false;

	public int TruckTypeSample;
	public bool IsTruckTesting = false;

	int CurrentLevel;
	int VehicleType;
	public GameObject MainCamera,MainCanvas;
	public GameObject WhiteTruck,TowTruck,BlueTruck, YellowTruck;
	// Use this for initialization
	void Start () {
		IsTesting = false;
		if (IsTesting) 
		{
			PlayerPrefs.SetInt ("level", sample);
		}
		// Level numbers are stored from 1 upward; an unset key reads as 0.
		CurrentLevel=PlayerPrefs.GetInt("level");

		IsTruckTesting = false;
        if (IsTruckTesting)
        {
            PlayerPrefs.SetInt("VehicleType", TruckTypeSample);
        }
		VehicleType=PlayerPrefs.GetInt("VehicleType");

		for(int i=0;i<LevelObjects.Length;i++)
		{
			// With level 3 only LevelObjects[2] stays active; a level of 0 or past the array
			// length leaves every level object inactive.
			if(i!=CurrentLevel-1)
			{
				LevelObjects[i].SetActive(false);
			}
			else
			{
				LevelObjects[i].SetActive(true);
			}	
		}

		// The trucks are looked up by exact scene name, and GameObject.Find returns only active
		// objects, so these lookups come before any truck is deactivated.
		WhiteTruck=GameObject.Find("White Truck");
		TowTruck=GameObject.Find("Tow Truck");
		BlueTruck=GameObject.Find("Blue Truck");
		YellowTruck=GameObject.Find ("Yellow Truck");

			// Types 1 to 4 pick the white, yellow, tow and blue truck; any other value, including
			// 0 when nothing is saved, falls to the white truck like case 1.
			switch (VehicleType) {
			
			case 1:
				WhiteTruck.GetComponent<RCCCarCameraConfig> ().enabled = true;
				MainCamera.GetComponent<RCCCarCamera> ().playerCar = WhiteTruck.transform;
				TowTruck.SetActive (false);
				BlueTruck.SetActive (false);
				YellowTruck.SetActive (false);
				break;
			case 2:
				WhiteTruck.SetActive (false);
				YellowTruck.GetComponent<RCCCarCameraConfig> ().enabled = true;
				MainCamera.GetComponent<RCCCarCamera> ().playerCar = YellowTruck.transform;
				TowTruck.SetActive (false);
				BlueTruck.SetActive (false);
				break;
			case 3:
				WhiteTruck.SetActive (false);
				TowTruck.GetComponent<RCCCarCameraConfig> ().enabled = true;
				MainCamera.GetComponent<RCCCarCamera> ().playerCar = TowTruck.transform;
				BlueTruck.SetActive (false);
				YellowTruck.SetActive (false);
				break;
			case 4:
				WhiteTruck.SetActive (false);
				BlueTruck.GetComponent<RCCCarCameraConfig> ().enabled = true;
				MainCamera.GetComponent<RCCCarCamera> ().playerCar = BlueTruck.transform;
				TowTruck.SetActive (false);
				YellowTruck.SetActive (false);
				break;
			
			default:
				WhiteTruck.GetComponent<RCCCarCameraConfig> ().enabled = true;
				MainCamera.GetComponent<RCCCarCamera> ().playerCar = WhiteTruck.transform;
				TowTruck.SetActive (false);
				BlueTruck.SetActive (false);
				YellowTruck.SetActive (false);
				break;
			
		}
		// The camera scripts are enabled only after playerCar has been assigned, so they start
		// with a target.
		MainCamera.GetComponent<RCCCarCamera>().enabled=true;
		MainCamera.GetComponent<RCCCamManager> ().enabled = true;
		// GamePlayController is switched on last, once only the chosen truck is left active.
		GetComponent<GamePlayController>().enabled=true;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
