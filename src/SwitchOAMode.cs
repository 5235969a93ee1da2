/*
 * On trigger entry, if the entering collider's root carries tagName, sets the obstacle-avoidance
 * mode of an AIDriverController in that root's hierarchy to switchUseOaTo.
 */
using UnityEngine;
 
 
public class SwitchOAMode : MonoBehaviour 
{
	public bool switchUseOaTo;
	public string tagName="Untagged";
	void OnTriggerEnter(Collider other){ 
	 	
		Transform root = other.gameObject.transform.root;
		if (root.gameObject.tag == tagName) {
			
			AIDriverController driver = root.gameObject.GetComponentInChildren<AIDriverController>();//root
			if (driver != null) {
				driver.SwitchOaMode(switchUseOaTo);
			}
			
			
		}
	
	
	
	}  
	
	
}
