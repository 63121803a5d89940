using UnityEngine;

/// <summary>
/// The parking level's canvases: level complete, game over, and the pause state that the timer and the
/// player read.
/// </summary>
public class CanvasController : MonoBehaviour {

	public static bool isPaused;
	public Canvas LevelComplete, GameOver;

	// Use this for initialization
	void Start () {
		// Statics outlive scene loads, so every level starts unpaused.
		isPaused = false;
		LevelComplete.enabled = false;
		GameOver.enabled = false;
	}

	/// <summary>
	/// Opens the level after the one just played for LevelSelector, unless a later one is open already.
	/// </summary>
	public void OnLevelComplete () {
		LevelComplete.enabled = true;
		if (PlayerPrefs.GetInt ("UnlockedLevel") <= PlayerPrefs.GetInt ("level")) {
			PlayerPrefs.SetInt ("UnlockedLevel", PlayerPrefs.GetInt ("level") + 1);
			PlayerPrefs.Save ();
		}
	}

	public void OnGameOver () {
		GameOver.enabled = true;
	}
}
