	/*
	 * Samples a Catmull-Rom curve through the nodes' positions. It adds the first node, then
	 * slices+1 points per segment, and with loop it adds a closing segment back to node 0. Fewer
	 * than two nodes yields an empty list.
	 */
	using System.Collections.Generic;
	using UnityEngine;
	
	public class SplineCalculation
	{
		public static List<Vector3> NewCatmullRom(List<Transform> nodes, int slices, bool loop)
		{
			List<Vector3> result = new List<Vector3>();
			
			if (nodes.Count >= 2)
			{			
				result.Add(GetPosition(nodes[0]));			
				
				int last = nodes.Count - 1;
				for (int current = 0; (!loop && current < last) || (loop && current <= last); ++current)
				{				
					// At an open end the missing neighbour repeats the end node; with loop it
					// wraps, so for 4 nodes current 0 gives previous 3.
					int previous = (current == 0) ? (loop ? last : current) : current - 1;
					int start = current;
					int end = (current == last) ? (loop ? 0 : current) : current + 1;
					int next = (end == last) ? (loop ? 0 : end) : end + 1;	
					
					// t runs from 1/(slices+1) up to exactly 1. With slices 3 that is 0.25, 0.5,
					// 0.75 and 1, so each segment ends on its end node.
					for (int slice = 1, count = slices + 1; slice <= count; ++slice)				
						result.Add(CatmullRom(GetPosition(nodes[previous]), GetPosition(nodes[start]), GetPosition(nodes[end]), GetPosition(nodes[next]), slice, count));				
				}
			}
			return result;
		}
		
		private static Vector3 CatmullRom(Vector3 previous, Vector3 start, Vector3 end, Vector3 next, float elapsedTime, float duration)
		{
			float d = elapsedTime / duration;
			float d2 = d * d;
			float d3 = d2 * d;
			return previous * (-0.5f * d3 + d2 - 0.5f * d) +
				start * (1.5f * d3 + -2.5f * d2 + 1.0f) +
				end * (-1.5f * d3 + 2.0f * d2 + 0.5f * d) +
				next * (0.5f * d3 - 0.5f * d2);
		}
		
		private static Vector3 GetPosition(Transform t)
		{
			return t.position;
		}
	}
