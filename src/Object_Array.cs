/*
 * At start, gathers every object tagged Player, then every object tagged Energy, into sort with
 * the Player ones first, and drops the two source arrays.
 */
using UnityEngine;

public class Object_Array : MonoBehaviour {
	
	public GameObject[] abc;
	public GameObject[] xyz;
	public GameObject[] sort;

	void Start () {
		
		abc = GameObject.FindGameObjectsWithTag("Player");
		xyz = GameObject.FindGameObjectsWithTag("Energy");
		sort = new GameObject[abc.Length + xyz.Length];
		
		System.Array.Copy(abc, sort,abc.Length);
		System.Array.Copy(xyz, 0, sort, abc.Length, xyz.Length);
		
		abc = null;
		xyz = null;
		
	}
	
}
