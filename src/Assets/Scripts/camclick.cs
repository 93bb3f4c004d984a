using UnityEngine;

public class camclick : MonoBehaviour {
	public int camNo;
	public camcontrol cControl;
	GameObject camcontrolpanelObj;
	// Use this for initialization
	void Start () {
		camcontrolpanelObj=GameObject.Find("camcontrolpanel");
	}

	void OnClick(){
		cControl.SetCam(camNo,false);// Kamerada 4 buton oldugu için burdan hangisinin secıldıgı 4 butona kontrol edilmistir.
		camcontrolpanelObj.SendMessage("RefreshAdd");
	}
}
