/*
 * Shows one truck model at a time, starting with the first, and steps through them with clamped
 * next and previous buttons. Selecting saves the shown truck's GameObject name under PlayerCar,
 * enables the level canvas and deactivates this object's parent.
 */
using UnityEngine;

public class SelectionCroller : MonoBehaviour {
	public GameObject[] trucks;

	public Canvas levelObj;
	private int truckNo;


	// Use this for initialization
	void Start () {
	
		Time.timeScale = 1;

		for (int i=0; i<trucks.Length; i++)
		{
			trucks[i].SetActive(false);
		}
		trucks [truckNo].SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void NextBtn()
	{
		truckNo++;
		
		// Clamps at the last index: with four trucks, truckNo 4 becomes 3.
		if(truckNo>=trucks.Length-1)
		{
			truckNo = trucks.Length - 1;
		}
		
		for (int i=0; i<trucks.Length; i++)
		{
			trucks[i].SetActive(false);
		}
		trucks [truckNo].SetActive (true);
	}
	public void PrevBtn()
	{
		truckNo--;
		
		
		if(truckNo<=0)
		{
			truckNo = 0;
		}
		
		for (int i=0; i<trucks.Length; i++)
		{
			trucks[i].SetActive(false);
		}
		trucks [truckNo].SetActive (true);
	}

	public void SelectBtn()
	{
		PlayerPrefs.SetString("PlayerCar",trucks [truckNo].name);
		levelObj.enabled = true;
		transform.parent.gameObject.SetActive(false);
	}

}
