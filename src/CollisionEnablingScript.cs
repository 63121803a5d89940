using UnityEngine;

/// <summary>
/// Lets HurdlesCollisionScript count a hurdle again once the contact that cost a chance is over.
/// </summary>
public class CollisionEnablingScript : MonoBehaviour {

	public static bool CollisionEnabled = true;

	// Use this for initialization
	void Start () {
		// Statics outlive scene loads, so every level starts counting.
		CollisionEnabled = true;
	}

	void OnCollisionExit (Collision col) {
		CollisionEnabled = true;
	}
}
