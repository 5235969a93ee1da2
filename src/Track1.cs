using UnityEngine;

public class Track1 : MonoBehaviour {
	
	private Ray ray;
	
	public GameObject playsound;
	public int count;
	public int level_load;
	public static int cal;
	public AudioClip button_click_1;
	
	void OnMouseDown1() { 
		
			playsound.GetComponent<AudioSource>().audio.clip=button_click_1;
	   		playsound.GetComponent<AudioSource>().audio.Play();
		
			button_script.toogle=!button_script.toogle;
			// cal records level_load statically; the scene loaded is count, not level_load.
			cal=level_load;
		
		
		
			Invoke("applictionload", 0.1f);
		
		}
	
	
	
	//function which calls another function to overcome the delay of playback
	void applictionload()	
	{
		//load level
		
		Application.LoadLevel(count);
		
		// Invoke fires once, so this only clears further pending calls, such as from a second
		// click within 0.1 s.
		CancelInvoke("applictionload");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)) { // if left button pressed...
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit ;
			
			

			
		if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
			
		hit.collider.SendMessage("OnMouseDown1", SendMessageOptions.DontRequireReceiver);
			
   		}	
			
				
				
				
		}
				
		
	}
}
