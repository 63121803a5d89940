using UnityEngine;

public class SelectionRotateScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime, so it turns 20 degrees per second regardless of frame rate, one
		// full turn in 18 seconds.
		transform.Rotate (Vector3.up * ( 20 * Time.deltaTime));
	}
}
