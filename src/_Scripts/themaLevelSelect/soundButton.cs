/*
 * Shows the sound settings panel after closing the language and controls panels.
 */
using UnityEngine;

public class soundButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnClick () {
		
		GameObject.Find("panellanguage").SendMessage("Close");
		GameObject.Find("panelcontrols").SendMessage("Close");
		GameObject.Find("panelsound").SendMessage("Open");

		
	}
}
