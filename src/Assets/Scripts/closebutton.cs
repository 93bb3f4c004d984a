using UnityEngine;

public class closebutton : MonoBehaviour {
	public GameObject backControl;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){ // camcontrolpanel menüsündeki back'e basıldıgını alır
		backControl.SendMessage("BackClick");
	}
}
