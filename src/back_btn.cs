/*
 * Counterpart of Next_btn. A click on this collider, found by a main-camera raycast, plays the
 * click clip, flips the shared toggle, moves Track1 right and swaps the texture.
 */
using UnityEngine;
public class back_btn : MonoBehaviour {

	private Ray ray;
	
	public Texture image1;
	public Texture image2;
	public GameObject maincamera;
	public GameObject playsound;
	public GameObject Track1;
	public AudioClip button_click_1;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown1() { 
		
			maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
	   		maincamera.GetComponent<AudioSource>().audio.Play();
		
			button_script.toogle=!button_script.toogle;
		
		// Adds to Next_btn's shared static x, so one back click undoes one next click: -0.1 plus
		// 0.1 gives 0.
		Next_btn.posx += 0.1f;
		Track1.transform.position = new Vector3(Next_btn.posx ,-0.1691908f,-9.131985f);
		print(Track1.transform.position.x);
		
			// The texture follows the toggle after the flip: false shows image1, while true shows
			// image2 and looks up the Main Camera again.
			if(!button_script.toogle){
				
				renderer.material.mainTexture = image1;
				}else {
					renderer.material.mainTexture = image2;
					maincamera=GameObject.Find("Main Camera");
			}
		
		
		
		
		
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
