/*
 * Scene-loading button picked through cam1. A left press over its collider plays the click on
 * maincamera and shows the pressed texture. A release over it resets timeScale, restores the
 * texture and loads the scene named count.
 */
using UnityEngine;

public class button_script : MonoBehaviour {
	
	public Texture image1;
	public Texture image2;
	/// <summary>
	/// Static, so every button_script shares it with Next_btn, back_btn and Track1, which all flip
	/// this one flag.
	/// </summary>
	public static bool toogle = true;
	public GameObject maincamera;
	public GameObject playsound ;
	public string count;
	public AudioClip button_click_1;
	public Camera cam1;
	// Use this for initialization
	void Start () {
	
	}
	
	void mouseDown() { 
		
		
   		
		maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
	   	maincamera.GetComponent<AudioSource>().audio.Play();
		renderer.material.mainTexture = image2;
   		
		}
	void mouseUp() {
		
		// timeScale is global and carries across level loads, so resetting it here keeps a paused
		// game from starting the next scene frozen.
		Time.timeScale=1;
		renderer.material.mainTexture = image1;
		Application.LoadLevel(count);
	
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
