using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public AudioClip[] bgMusic;
	public AudioSource audioSource;

	// Use this for initialization
	void Start () {
		
		audioSource = GetComponent<AudioSource>();

		// Random.Range with int arguments excludes the maximum, so the index stays in range. An
		// empty bgMusic array throws here.
		audioSource.PlayOneShot (bgMusic [Random.Range (0, bgMusic.Length)]);


	}
	
	// Update is called once per frame
	void Update () {

		// When a clip finishes, another random clip starts, so music keeps playing without looping
		// a single track.
		if(!audioSource.isPlaying)
		{
			audioSource.PlayOneShot (bgMusic [Random.Range (0, bgMusic.Length)]);
		}
	}
}
