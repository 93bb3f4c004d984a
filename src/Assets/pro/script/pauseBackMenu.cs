/*
 * Loads the newmenu scene when clicked, leaving the current level.
 */
using UnityEngine;

public class pauseBackMenu : MonoBehaviour {
	
	void OnClick () 
	{
		Application.LoadLevel("newmenu");
	}
}
