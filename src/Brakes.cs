/*
 * Turns mouse presses on three pedal objects into driving input for the car. While the left button
 * is held, each physics step casts a ray from cam through the cursor. The collider's name picks
 * the pedal; that branch sets NewDriving's shared static input and swaps the pedal to its pressed
 * texture. Releasing the button restores the idle textures.
 */
using UnityEngine;

public class Brakes : MonoBehaviour {
	private Ray ray;
	public Camera cam;
	public GameObject obj;
	public GameObject accelerator;
	public GameObject brake;
	public GameObject reverse;
	public TextMesh speed_var;
	
	
	public Texture2D brake_image_1;
	public Texture2D brake_image_2;
	public Texture2D acceler_image_1;
	public Texture2D acceler_image_2;
	public Texture2D reverse_image_1;
	public Texture2D reverse_image_2;
	
	
	// Use this for initialization
	void Start () {
		brake.renderer.material.mainTexture = brake_image_1;
		accelerator.renderer.material.mainTexture = acceler_image_1;
		reverse.renderer.material.mainTexture = reverse_image_1;
		
	}
	
	void FixedUpdate () {
		
		if(Input.GetMouseButton(0)){
			// Convert the mouse position to a ray.
			ray = cam.camera.ScreenPointToRay (Input.mousePosition);
			
			// Raycast, save the information from the raycast.
			RaycastHit hit;
			if(Physics.Raycast (ray, out hit)){
				// Pedals are matched by GameObject name, so renaming them in the scene stops them
				// responding.
				if(hit.collider.name == "Brakes"){
					
					
					NewDriving.vertical =  		Mathf.Lerp(0, -1, 1f);
					NewDriving.isBraking = true;
					// Only the front wheel colliders get brake torque here.
					obj.GetComponent<NewDriving>().flWheelCollider.brakeTorque = 5000; 
					obj.GetComponent<NewDriving>().frWheelCollider.brakeTorque = 5000; 
					brake.renderer.material.mainTexture = brake_image_2;
					Debug.Log(hit.collider.name);
					NewDriving.currentSpeed = 0;
				}
				if(hit.collider.name == "Accelerator"){
					
					NewDriving.vertical = Mathf.Lerp(0, 1, 1f);
					accelerator.renderer.material.mainTexture = acceler_image_2;
				}
				if(hit.collider.name == "Reverse"){
					NewDriving.vertical = 		Mathf.Lerp(0, -1, 1f);
					NewDriving.isBraking = true;
					
					reverse.renderer.material.mainTexture = reverse_image_2;
				}


			}
		}
		else{
			NewDriving.vertical = Mathf.Lerp(1, 0, 1f);
			brake.renderer.material.mainTexture = brake_image_1;
			accelerator.renderer.material.mainTexture = acceler_image_1;
			reverse.renderer.material.mainTexture = reverse_image_1;
				
		}		
	}
}
