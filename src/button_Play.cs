/*
 * Scene-loading button. A left press over its collider, raycast from the main camera, plays the
 * click clip and shows the pressed texture. A release over it restores the texture and loads the
 * scene named by count1.
 */
using UnityEngine;

public class button_Play : MonoBehaviour {
	
	public Texture image1;
	public Texture image2;
	public static bool toogle = true;
	public GameObject maincamera;
	public GameObject playsound ;
	public string count1;
	public AudioClip button_click_1;
	// Use this for initialization
	void Start () {
	
	}
	
	void MouseDown() { 
		
		
   		
		maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
	   	maincamera.GetComponent<AudioSource>().audio.Play();
		renderer.material.mainTexture = image2;
   		
		}
	void MouseUp() {
		
		renderer.material.mainTexture = image1;
		// This loads by name, so count1 must match a scene name in the build.
		Application.LoadLevel(count1);
	
	}
	
	// Update is called once per frame
	void Update () { 
		
		if (Input.GetMouseButtonDown(0)) // if left button pressed...
		{
   		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
   		RaycastHit hit ;
   		if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
       		hit.collider.SendMessage("MouseDown", SendMessageOptions.DontRequireReceiver);
   		
				
   		}
		}
		// Press and release are tested separately, so releasing off the button leaves the pressed
		// texture in place and loads nothing.
		if (Input.GetMouseButtonUp(0)) // if left button released...
		{
   		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
   		RaycastHit hit ;
   		if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
       		hit.collider.SendMessage("MouseUp", SendMessageOptions.DontRequireReceiver);
   		
				
   		}	
			
			
		}
		
		
		
		
	}
}
