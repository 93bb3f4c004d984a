using UnityEngine;

public class controlsButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnClick(){
		GameObject.Find("panellanguage").SendMessage("Close");
		GameObject.Find("panelsound").SendMessage("Close");
		GameObject.Find("panelcontrols").SendMessage("Open");
	}
}
