using UnityEngine;

public class camselectbutton : MonoBehaviour {
	public camcontrolpanel camControlPanel;
	public bool togle;
	void OnClick(){
		if(!togle){
			camControlPanel.Open();
			togle=true;
		}else{
			camControlPanel.Close();
			togle=false;
		}
	}
	public void CloseCamPanel(){
		camControlPanel.Close();
		togle=false;
	}
}
