/*
 * Toggles the in-game pause, using the directional light both as the dimmed look and as a guard:
 * 0.2 while paused, 0.8 otherwise. Pause, resume and replay are forwarded to whichever of
 * gokart_car, jeep or forklift is found first, in that order.
 */
using UnityEngine;

public class pausemenu : MonoBehaviour {
	
	private bool state;
	
	public GameObject pauseView;  
	
	private void Start()
	{
	}
	
	private void Update()
	{
	}
	
	private void OnClick()
	{
		Light lgh = GameObject.Find("Directional light").GetComponent<Light>();
		// While paused the light sits at 0.2, so this button cannot unpause; ExternContinue does
		// that.
		if (lgh.intensity>0.2f)
		{
			state = !state;
			pauseView.SetActive(state);
			if (state==true)
			{
				GameObject.Find("pauseback/lbPause").GetComponent<UILabel>().text = LNG.LNG_TABLE[PlayerPrefs.GetInt("LANG",0),LNG.PAUSE];
			}
		}
		else
		{
			return;
		}
		
		if (state)
		{
			lgh.intensity = 0.2f;
			// Find returns null when a vehicle is absent, so SendMessage throws and the catch
			// moves on to the next name; return stops after the first that receives it.
			try { GameObject.Find("gokart_car").SendMessage("PauseGame"); return; }catch{}
			try { GameObject.Find("jeep").SendMessage("PauseGame");return; }catch{}
			try { GameObject.Find("forklift").SendMessage("PauseGame"); return; }catch{}
		}else
		{
			lgh.intensity = 0.8f;
			try { GameObject.Find("gokart_car").SendMessage("ContinueGame"); return; }catch{}
			try { GameObject.Find("jeep").SendMessage("ContinueGame");return; }catch{}
			try { GameObject.Find("forklift").SendMessage("ContinueGame");return; }catch{}
		}
        
		
		
	}
	
	/// <summary>
	/// Resets the light to 0.8 and state to false, so OnClick accepts the next pause click.
	/// </summary>
	private void ExternContinue()
	{
		pauseView.SetActive(false);
		state = false;
		
		Light lgh = GameObject.Find("Directional light").GetComponent<Light>();
		lgh.intensity = 0.8f;
		
		try { GameObject.Find("gokart_car").SendMessage("ContinueGame");return; }catch{}
		try { GameObject.Find("jeep").SendMessage("ContinueGame");return; }catch{}
		try { GameObject.Find("forklift").SendMessage("ContinueGame");return; }catch{}
	}
	
	private void ReplayLevel()
	{
		try { GameObject.Find("gokart_car").SendMessage("ReplayLevel");return; }catch{}
		try { GameObject.Find("jeep").SendMessage("ReplayLevel");return; }catch{}
		try { GameObject.Find("forklift").SendMessage("ReplayLevel");return; }catch{}
	}
}
