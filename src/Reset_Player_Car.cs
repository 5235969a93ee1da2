using UnityEngine;

public class Reset_Player_Car : MonoBehaviour {
	private Ray ray;
	public Transform running_car;
	public Vector3 carpos;
	public float carrotationx;
	public Camera cam1;
	
	// Use this for initialization
	void Start () {
		
	}
	void MouseUp(){
		// Needs NewDriving.count of at least 1; index count-1 is the last checkpoint passed.
		running_car.transform.position = running_car.GetComponent<NewDriving>().triggerpoint1[NewDriving.count -1].transform.position;
		
		// Turns the car 90 degrees from the checkpoint's yaw, e.g. 30 becomes 120.
		running_car.transform.eulerAngles = new Vector3(running_car.GetComponent<NewDriving>().triggerpoint1[NewDriving.count -1].transform.eulerAngles.x,
		                                                running_car.GetComponent<NewDriving>().triggerpoint1[NewDriving.count -1].transform.eulerAngles.y + 90.0f,
		                                                running_car.GetComponent<NewDriving>().triggerpoint1[NewDriving.count -1].transform.eulerAngles.z);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonUp(0)){
			// Convert the mouse position to a ray.
			ray = cam1.camera.ScreenPointToRay (Input.mousePosition);
			
			// Raycast, save the information from the raycast.
			RaycastHit hit;
			if(Physics.Raycast (ray, out hit)){
				// SendMessage runs MouseUp on the hit object's scripts, including this one.
				if(hit.collider.name == gameObject.name){
					hit.collider.SendMessage("MouseUp",SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
