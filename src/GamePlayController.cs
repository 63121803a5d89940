/*
 * Runs the parking check each frame: when the player is within 0.8 units of the "Parking Area"
 * object on both x and z, it shows the radial image and freezes the player, and once
 * RadialSlider.angle reaches 1 it reports level complete. It also shows the chances left, ends the
 * game when they run out, and hides the player during pause.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayController : MonoBehaviour {

	/// <summary>
	/// Static state is shared with other scripts and outlives a scene reload, so Start resets it.
	/// </summary>
	public static int RequiredTargets;
	public static int TargetsReached;
	public static GameObject[] Targets;
	public static int Chances = 3;
	public static bool isSuccess=false,isFailed=false;
	public static bool IsRedialShow=false;
	public GameObject RedialImage;
	public CanvasController MainCanvas;

	public GameObject MainPlayer;
	public  Text TotalChancesLabel;
	public GameObject parkingSign;


	// Use this for initialization
	void Start () {
		
		TargetsReached = 0;
		Chances = 3;
		isSuccess = false;
		isFailed = false;
		MainPlayer = GameObject.FindGameObjectWithTag ("Player");
		 parkingSign=GameObject.Find("Parking Area");

		RedialImage.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		
		if (!isSuccess && parkingSign) {
			// With the sign at x = 10, the player passes this test for x from 9.2 to 10.8.
			if (MainPlayer.transform.position.x <= parkingSign.transform.position.x + .8) {
				if (MainPlayer.transform.position.x >= parkingSign.transform.position.x - .8) {
					if (MainPlayer.transform.position.z <= parkingSign.transform.position.z +.8) {
						if (MainPlayer.transform.position.z >= parkingSign.transform.position.z -.8) {

							IsRedialShow=true;
							RedialImage.SetActive(true);

							// Kinematic keeps physics from moving the truck while the radial
							// fills.
							MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
						}
					}
				}
			}
			if (RadialSlider.angle == 1) {
				RedialImage.SetActive (false);
				MainCanvas.OnLevelComplete ();
				isSuccess = true;
			}
		}


		TotalChancesLabel.text = Chances.ToString();
		// isFailed makes OnGameOver fire only once; it also keeps the player hidden after failure.
		if (!isFailed && Chances <= 0) {
			MainCanvas.OnGameOver ();
			isFailed=true;
		}
		if(CanvasController.isPaused)
		{
			if(MainPlayer.activeSelf)
			{
				MainPlayer.SetActive(false);
			}
		}
		else
		{
			if(!MainPlayer.activeSelf && !isFailed)
			{
				MainPlayer.SetActive(true);
			}
		}

	}
}
