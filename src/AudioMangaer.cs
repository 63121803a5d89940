using UnityEngine;

public class AudioMangaer : MonoBehaviour {
	public AudioClip[] audioClipArray;

	// Use this for initialization
	void Start () {
	
		// The integer Random.Range excludes the top value, so any index is valid; an empty array
		// throws.
		GetComponent<AudioSource>().clip = audioClipArray[Random.Range(0,audioClipArray.Length)];
		GetComponent<AudioSource>().Play ();
		
	
	}
	
	// Update is called once per frame
	void Update () {


			// A new random track starts when the last one stops; the same track can repeat.
			if(!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().clip = audioClipArray[Random.Range(0,audioClipArray.Length)];
				GetComponent<AudioSource>().Play ();
			}
		}



}
