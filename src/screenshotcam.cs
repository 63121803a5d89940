/*
 * Flies a camera with mouse look and keyboard movement, and takes numbered screenshots with the
 * canvases hidden. The screenshot number lives in PlayerPrefs under "picnumber", so it carries on
 * across sessions. P pauses the game and switches this camera on or off.
 */
using UnityEngine;

public class screenshotcam : MonoBehaviour {

	private float rotationX = 0f;
	private float rotationY = 0f;
	public float cameraSensitivity = 90f;
	public float climbSpeed = 4f;
	public float normalMoveSpeed = 10f;
	public float slowMoveFactor = 0.25f;
	public float fastMoveFactor = 3f;
	public static int counter = 0;
	public string path;
	/// <summary>
	/// These are gathered once in Start, so canvases created later are not hidden.
	/// </summary>
	private Canvas[] canvases;
	
	void Start(){

		canvases = FindObjectsOfType<Canvas> ();
		// Sets the number to 1 only when it is missing, so earlier numbering is kept.
		if(!PlayerPrefs.HasKey("picnumber")){
			PlayerPrefs.SetInt("picnumber",1);
		}
	}
void enablecanvas(){
		foreach(Canvas c in canvases){
			c.gameObject.SetActive(true);
		}
	}
	void Update(){

		
		if(Input.GetKeyDown(KeyCode.C)){

			foreach(Canvas c in canvases){
				c.gameObject.SetActive(false);
				Debug.Log(c.name);
			}
			// Uses four times the screen resolution; for example, a path of "shots/" and picnumber
			// 3 give "shots/3.png".
			Application.CaptureScreenshot(path+PlayerPrefs.GetInt("picnumber")+".png",4);  
					PlayerPrefs.SetInt("picnumber",PlayerPrefs.GetInt("picnumber")+1);
			// Invoke runs on scaled time, so while timeScale is 0 the canvases stay hidden.
			Invoke("enablecanvas",1f);
		}
		if(Input.GetKeyDown(KeyCode.P)){
			// Any timeScale other than 0, such as 0.5, becomes 0.
			Time.timeScale = Time.timeScale == 0 ? 1 : 0;
			GetComponent<Camera>().enabled = !GetComponent<Camera>().enabled;
			GetComponent<Camera>().depth = GetComponent<Camera>().enabled ? 1000 : -1000;
		}
		// These per-frame steps do not use Time, so looking and moving still work while paused.
		rotationX += Input.GetAxisRaw ("Mouse X") * cameraSensitivity * 0.1f;
		rotationY += Input.GetAxisRaw ("Mouse Y") * cameraSensitivity * 0.1f;
		// Limiting pitch to ±90° keeps the camera from flipping over.
		rotationY = Mathf.Clamp(rotationY, -90f, 90f);
		transform.localRotation = Quaternion.AngleAxis(rotationX, Vector3.up);
		transform.localRotation *= Quaternion.AngleAxis(rotationY, Vector3.left);
		

		// Shift wins when both Shift and Ctrl are held: with full axis input that is 10*3*0.1 = 3
		// units per frame.
		if ((Input.GetKey(KeyCode.RightShift)) || (Input.GetKey(KeyCode.LeftShift))) {
			transform.position += transform.forward * (normalMoveSpeed * fastMoveFactor) * Input.GetAxisRaw ("Vertical") * 0.1f;
			transform.position += transform.right * (normalMoveSpeed * fastMoveFactor) * Input.GetAxisRaw ("Horizontal") * 0.1f;
		} else if ((Input.GetKey(KeyCode.RightControl)) || (Input.GetKey(KeyCode.LeftControl))) {
			transform.position += transform.forward * (normalMoveSpeed * slowMoveFactor) * Input.GetAxisRaw ("Vertical") * 0.1f;
			transform.position += transform.right * (normalMoveSpeed * slowMoveFactor) * Input.GetAxisRaw ("Horizontal") * 0.1f;
		} else {
			transform.position += transform.forward * normalMoveSpeed * Input.GetAxisRaw ("Vertical") * 0.1f;
			transform.position += transform.right * normalMoveSpeed * Input.GetAxisRaw ("Horizontal") * 0.1f;
		}

		// Climbing is 4*0.2 = 0.8 units per frame and descending is 0.4.
		if (Input.GetKey (KeyCode.Q)) {transform.position += transform.up * climbSpeed * 0.2f;}
		if (Input.GetKey (KeyCode.E)) {transform.position -= transform.up * climbSpeed * 0.1f;}

		if (Input.GetKeyDown (KeyCode.Home)) {
		}
	}
}
