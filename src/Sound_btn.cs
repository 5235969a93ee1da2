/*
 * Sound toggle button: a click on its collider flips sound_controll, and each frame Update derives
 * aud_stat and the on/off texture from it.
 */
using UnityEngine;

public class Sound_btn : MonoBehaviour {
	
	
	
	private Ray ray;
	public Texture soundOn;
	public Texture soundOff;
	
	/// <summary>
	/// Audio_Control reads this every frame to enable or disable its AudioListener.
	/// </summary>
	public static bool aud_stat = true;
	public static bool sound_controll;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown1() { 
		
	
	
			sound_controll=!sound_controll;
		
				
		
		}
	// Update is called once per frame
	void Update () {
		
		// The flag and texture follow sound_controll every frame, not only on click.
		if (sound_controll) {
			aud_stat = false;
			renderer.material.mainTexture = soundOff;
			
		} else if (!sound_controll) {
			aud_stat = true;
			renderer.material.mainTexture = soundOn;
			
		}
		
		if(Input.GetMouseButtonDown(0)) { // if left button pressed...
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit ;
			
			

			
		if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject) {
			
		hit.collider.SendMessage("OnMouseDown1", SendMessageOptions.DontRequireReceiver);
			
   		}	
			
				
				
				
		}
				
		
		
		
		
	}
}
