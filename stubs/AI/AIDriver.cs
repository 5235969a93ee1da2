// Stands in for the AI driver package's simple AIDriver: only its obstacle-avoidance switch; it does not drive.
using UnityEngine;

public class AIDriver : MonoBehaviour
{
		public bool useObstacleAvoidance;
}
