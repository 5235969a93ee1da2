/*
 * Each frame syncs this AudioListener with the sound flag; Escape quits.
 */
using UnityEngine;

public class Audio_Control : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
		
			GetComponent<AudioListener>().enabled = Sound_btn.aud_stat;
			
			
		if(Input.GetKey("escape"))
			Application.Quit();		
		}
}
