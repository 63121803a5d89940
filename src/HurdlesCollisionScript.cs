/*
 * Costs the player one chance when something tagged PlayerCollider or Player hits this hurdle
 * while collisions are enabled.
 */
using UnityEngine;

public class HurdlesCollisionScript : MonoBehaviour {
	
	void OnCollisionEnter(Collision col)
    {
        if (CollisionEnablingScript.CollisionEnabled) {
            if (col.gameObject.tag == "PlayerCollider" || col.gameObject.tag == "Player") {
                // Cleared so later contacts cost nothing while the flag stays false.
                CollisionEnablingScript.CollisionEnabled = false;       
                GamePlayController.Chances--;
            }
        }
    }
}
