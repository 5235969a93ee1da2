/*
 * Scene-loading button picked through the main camera. A left press over its collider shows the
 * pressed texture, then plays the click on maincamera. A release over it restores the texture and
 * loads the scene named count.
 */
using UnityEngine;

public class button_script1 : MonoBehaviour {
	
	public Texture image1;
	public Texture image2;
	public static bool toogle = true;
	public GameObject maincamera;
	public GameObject playsound ;
	public string count;
	public AudioClip button_click_1;
	// Use this for initialization
	void Start () {
	
	}
	
	void MouseDown() { 
		
		renderer.material.mainTexture = image2;
		maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
	   		maincamera.GetComponent<AudioSource>().audio.Play();
	}
	void mouseUp() {
		
		renderer.material.mainTexture = image1;
		// Unlike button_script, this leaves timeScale as it is before the load.
		Application.LoadLevel(count);
	
	}
	
	// Update is called once per frame
	void Update () { 
		
		if (Input.GetMouseButtonDown(0)) // if left button pressed...
		{
   		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
   		RaycastHit hit ;
   		if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
       		// SendMessage matches the handler by its exact name, so MouseDown here and mouseUp
       		// below must keep their current casing.
       		hit.collider.SendMessage("MouseDown", SendMessageOptions.DontRequireReceiver);
   		
				
   		}
		}
		// Released over another collider, mouseUp is not sent.
		if (Input.GetMouseButtonUp(0)) // if left button released...
		{
   		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
   		RaycastHit hit ;
   		if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
       		hit.collider.SendMessage("mouseUp", SendMessageOptions.DontRequireReceiver);
   		
				
   		}	
			
			
		}
		
		
		
		
	}
}
