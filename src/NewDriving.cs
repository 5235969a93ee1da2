using UnityEngine;

/// <summary>
/// The player's car. The pedals (Brakes) set the static input; each physics step turns it into torque on the two
/// front wheels. Checkpoints count only when entered in race order.
/// </summary>
public class NewDriving : MonoBehaviour {
	public static float vertical;
	public static bool isBraking;
	public static float currentSpeed;
	public static int count;
	public WheelCollider flWheelCollider;
	public WheelCollider frWheelCollider;
	public GameObject[] triggerpoint1;
	public float maxTorque = 50;
	
	// count outlives a level, so each race starts it again.
	void Start () {
		count = 0;
	}
	
	void FixedUpdate () {
		flWheelCollider.motorTorque = maxTorque * vertical;
		frWheelCollider.motorTorque = maxTorque * vertical;
		
		// Brakes sets isBraking in every step a pedal is held; once a step passes without it, the brakes let go.
		if(!isBraking){
			flWheelCollider.brakeTorque = 0;
			frWheelCollider.brakeTorque = 0;
		}
		isBraking = false;
	}
	
	void OnTriggerEnter (Collider other) {
		if(count < triggerpoint1.Length && other.gameObject == triggerpoint1[count])
			count++;
	}
}
