/*
 * At start, plays Bgsound through this object's AudioSource and stores the clip in static
 * Bgsound1.
 */
using UnityEngine;

public class addsound : MonoBehaviour {
	
	
	public AudioClip Bgsound;
	public static GameObject maincamera ;
	public static AudioClip Bgsound1;
	// Use this for initialization
	void Start () {
		
		GetComponent<AudioSource>().audio.clip=Bgsound;
		GetComponent<AudioSource>().audio.Play();
		Bgsound1 = Bgsound;
	}
}
