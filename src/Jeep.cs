using UnityEngine;

/// <summary>
/// Holds a NavMeshAgent and a destination set in the Inspector. It has no behaviour of its own
/// here.
/// </summary>
public class Jeep : MonoBehaviour {

	public UnityEngine.AI.NavMeshAgent agent;
	public Transform dest;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
