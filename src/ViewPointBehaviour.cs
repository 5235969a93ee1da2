/*
 * In the editor only, draws a small wire sphere at this view point when its parent's driver uses
 * obstacle avoidance: green for an AIDriver, cyan for an AIDriverController.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class ViewPointBehaviour : MonoBehaviour
{
		
		AIDriver aiDriver ;
		AIDriverController aiDriverController;
		public void  OnDrawGizmos ()
		{
	
				if (Application.isPlaying ) {
						return;
				}
				
				// simple aidriver
				aiDriver = gameObject.transform.parent.GetComponent<AIDriver>();
				// An AIDriver on the parent takes precedence; the controller is checked only when
				// no AIDriver is found.
				if ( aiDriver != null )
				{					
					if(aiDriver.useObstacleAvoidance  )
					{		
						Gizmos.color = Color.green;
						Gizmos.DrawWireSphere(gameObject.transform.position, 0.1f);			
					}
				}
			else
			{
				// AIDriverController
				aiDriverController = gameObject.transform.parent.GetComponent<AIDriverController>();
				if ( aiDriverController != null  && aiDriverController.useObstacleAvoidance )
				{	
						
						Gizmos.color = Color.cyan;
						Gizmos.DrawWireSphere(gameObject.transform.position, 0.1f );	
				}
				
			}
			
		}
}
