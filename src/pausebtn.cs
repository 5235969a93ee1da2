/*
 * Makes a clicked 3D object a pause button. Update raycasts presses and releases from cam1 onto
 * it; a press plays a click and swaps its texture, and a release freezes game time, hides the
 * button and shows the resume page.
 */
using UnityEngine;

public class pausebtn : MonoBehaviour {
	private Ray ray;
	public Texture image1;
	public Texture image2;
	public GameObject maincamera;
	public GameObject playsound;
	public string count;
	public AudioClip button_click_1;
	public Camera cam1;
	public GameObject ResumePage;
	/// <summary>
	/// Set in Start to the last instance that started, so other scripts can reach it.
	/// </summary>
	public static pausebtn pauseScripts;
	public GameObject pause_btn;
	// Use this for initialization
	void Start () {
		pauseScripts = this;
		ResumePage.SetActiveRecursively (false);
		pause_btn = gameObject;
	}
	void mouseDown(){

		 maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
		 maincamera.GetComponent<AudioSource>().audio.Play();

		gameObject.renderer.material.mainTexture = image2;
		
	}
	void mouseUp(){

		Time.timeScale = 0;
		// Deactivating the button also stops this Update, so no clicks reach it until it is
		// reactivated.
		pause_btn.active=false;
		ResumePage.SetActiveRecursively (true);
		gameObject.renderer.material.mainTexture=image1;
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
						Ray ray = cam1.camera.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						if (Physics.Raycast (ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
								// Each pausebtn instance raycasts each click and sends it only
								// to its own collider.
								hit.collider.SendMessage ("mouseDown", SendMessageOptions.DontRequireReceiver);
						}
				}

				// Press and release are checked independently, so pressing elsewhere and releasing
				// over the button still pauses.
				if (Input.GetMouseButtonUp (0)) {
						Ray ray = cam1.camera.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						if (Physics.Raycast (ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
								hit.collider.SendMessage ("mouseUp", SendMessageOptions.DontRequireReceiver);

						}
				}

	}
}
