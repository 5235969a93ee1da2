/*
 * Draws an immediate-mode grid of eight buttons, each loading the scene whose build index matches
 * the number in its label.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	void Start()
	{
		
		}		

	void OnGUI () {
							 
		
		// Cells are 200 pixels wide; row one sits at y 20 and row two at y 220, so levels 1–4 sit
		// above 5–8.
		if(GUI.Button(new Rect(20,20, 200, 100), "Level 01"))
			Application.LoadLevel(1);
		if(GUI.Button(new Rect(220,20, 200, 100), "Level 02"))
			Application.LoadLevel(2);
		if(GUI.Button(new Rect(420,20, 200, 100), "Level 03"))
			Application.LoadLevel(3);	
		if(GUI.Button(new Rect(620,20, 200, 100), "Level 04"))
			Application.LoadLevel(4);
		if(GUI.Button(new Rect(20,220, 200, 100), "Level 05"))
			Application.LoadLevel(5);
		if(GUI.Button(new Rect(220,220, 200, 100), "Level 06"))
			Application.LoadLevel(6);
		if(GUI.Button(new Rect(420,220, 200, 100), "Level 07"))
			Application.LoadLevel(7);
		if(GUI.Button(new Rect(620,220, 200, 100), "Level 08"))
			Application.LoadLevel(8);
			
	}
	
	


}
