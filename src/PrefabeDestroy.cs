using UnityEngine;

public class PrefabeDestroy : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Unity calls this when no camera renders the object anymore.
	/// </summary>
	void OnBecameInvisible (){
		Destroy(gameObject);
				}

}
