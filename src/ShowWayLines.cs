/*
 * Draws debug lines joining consecutive waypoints of the sibling AIDriverController; in play mode
 * it does so only when show is set.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode()]
public class ShowWayLines : MonoBehaviour
{
		public Color color = Color.magenta;
		public bool show;
		AIDriverController aiDriverController;


		public void  OnDrawGizmos ()
		{
				if (Application.isPlaying && !show) {
						return;
				}

				aiDriverController = this.gameObject.GetComponent ("AIDriverController") as AIDriverController;
				List<Transform> cpoints = aiDriverController.waypoints;


				Vector3 OldP = Vector3.zero;


				foreach (Transform P in cpoints) {
						// A zero OldP marks the start, so the segment leaving a waypoint at the
						// origin is skipped.
						if (OldP != Vector3.zero) {
								Debug.DrawLine (OldP, P.position, color);
						}

						OldP = P.position;
				}




		}

	
	
	
}
