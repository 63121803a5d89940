/*
 * Drives the main menu by enabling and disabling canvases: Play hides the main menu and shows the
 * garage object, Escape or the quit button opens the quit confirmation, Yes exits, and No returns
 * to the main menu. The two sound handlers set the global AudioListener volume to 0 or 1, with
 * isGameSound tracking the current state so each acts only from the opposite one and swaps which
 * button is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {
	public Canvas MainMenu;
	public Canvas LevelSelection;
	public Canvas Quit;

	public UnityEngine.UI.Button SounOn;
	public UnityEngine.UI.Button soundOff;
	private float delayTime;
	private bool isGameSound = true;

	public GameObject garage;


	// Use this for initialization
	void Start () {
		MainMenu.enabled = true;
		LevelSelection.enabled = false;
		Quit.enabled = false;
		SounOn.enabled = true;
		soundOff.enabled = false;
		garage.SetActive (false);
		
		AudioListener.volume = 1f;
		delayTime = Time.realtimeSinceStartup + 2f;
		AdsManager.smartAds();
	}

	void Update()
	{
		// GetKey stays true while Escape is held, so the quit canvas is re-enabled on each such
		// frame.
		if (Input.GetKey (KeyCode.Escape)){
			OnQuitClick();
		}
	}

	public void OnPlayClick() 
	{
		MainMenu.enabled = false;
		garage.SetActive (true);
	}
	public void OnShareClick()
	{
		
	}
	
	public void SoundOn()
	{
		
		if (isGameSound){
			
			AudioListener.volume = 0f;
			isGameSound = false;
			soundOff.enabled = true;
			soundOff.gameObject.SetActive(true);
			SounOn.enabled = false;
			SounOn.gameObject.SetActive(false);
		}
		
	}
	
	public void SoundOff()
	{
		if (!isGameSound){
			
			AudioListener.volume = 1f;
			isGameSound = true;
			SounOn.enabled = true;
			SounOn.gameObject.SetActive(true);
			soundOff.enabled = false;
			soundOff.gameObject.SetActive(false);
		}
	}
	public void OnQuitClick(){
		Quit.enabled = true;
		MainMenu.enabled = false;
	}
	public void OnYesClick()
	{
		Application.Quit();
	}
	public void OnNoClick()
	{
		Quit.enabled = false;
		MainMenu.enabled = true;
	}
	
	
}
