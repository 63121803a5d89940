using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The radial shown while the truck is parked. GamePlayController completes the level when angle is 1.
/// </summary>
public class RadialSlider : MonoBehaviour {

	public static float angle;
	Image radial;

	// Use this for initialization
	void Start () {
		radial = GetComponent<Image> ();
	}

	// Update is called once per frame
	void Update () {
		// Full in three seconds of game time; MoveTowards lands on exactly 1.
		angle = Mathf.MoveTowards (angle, 1, Time.deltaTime / 3);
		radial.fillAmount = angle;
	}

	void OnDisable () {
		// Empty again once hidden, so a full radial never completes the next level.
		angle = 0;
	}
}
