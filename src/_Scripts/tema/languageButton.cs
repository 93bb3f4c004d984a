/*
 * Shows the language settings panel after closing the controls and sound panels.
 */
using UnityEngine;

public class languageButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
	
		GameObject.Find("panelcontrols").SendMessage("Close");
		GameObject.Find("panelsound").SendMessage("Close");
		GameObject.Find("panellanguage").SendMessage("Open");

	}
}
