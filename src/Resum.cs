/*
 * Resume button for the pause menu. A left press on its collider, raycast through cam1, plays the
 * click and shows the pressed texture. A release over it unpauses, re-enables the pause button,
 * hides the resume page and restores the texture.
 */
using UnityEngine;

public class Resum : MonoBehaviour {
	
	public Texture image1;
	public Texture image2;
	public bool toogle = false;
	public GameObject maincamera;
	public GameObject playsound ;
	public Camera cam1;
	public AudioClip button_click_1;
	// Use this for initialization
	void Start () {
	
	}
	
	
	void mouseDown() { 
		
		
   		
		maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
	   	maincamera.GetComponent<AudioSource>().audio.Play();
		renderer.material.mainTexture = image2;
   		
		}
	void mouseUp() {
		

		// Setting timeScale back to 1 resumes time-scaled updates and physics.
		Time.timeScale=1;
		
		
		pausebtn.pauseScripts.pause_btn.active =true;
		pausebtn.pauseScripts.ResumePage.SetActiveRecursively(false);
		renderer.material.mainTexture = image1;
		
		
	
	}
	
	// Update is called once per frame
	void Update () { 
		
		if (Input.GetMouseButtonDown(0)) // if left button pressed...
		{
   		Ray ray = cam1.camera.ScreenPointToRay(Input.mousePosition);
   		RaycastHit hit ;
   		if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
       		hit.collider.SendMessage("mouseDown", SendMessageOptions.DontRequireReceiver);
   		
				
   		}
		}
		// The release is raycast on its own, so releasing off the button skips mouseUp and leaves
		// the pressed texture and the pause in place.
		if (Input.GetMouseButtonUp(0)) // if left button released...
		{
   		Ray ray = cam1.camera.ScreenPointToRay(Input.mousePosition);
   		RaycastHit hit ;
   		if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
       		hit.collider.SendMessage("mouseUp", SendMessageOptions.DontRequireReceiver);
   		
				
   		}	
			
			
		}
		
		
		
		
	}
}
