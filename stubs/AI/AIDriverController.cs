// Stands in for the AI driver package's AIDriverController: it holds the waypoints and the obstacle-avoidance switch
// that the game's scripts use, and does not drive.
using UnityEngine;
using System.Collections.Generic;

public class AIDriverController : MonoBehaviour
{
		public List<Transform> waypoints = new List<Transform>();
		public bool useObstacleAvoidance;

		public void SwitchOaMode(bool useOa)
		{
				useObstacleAvoidance = useOa;
		}
}
