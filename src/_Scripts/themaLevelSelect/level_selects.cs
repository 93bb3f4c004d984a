/*
 * Back navigation for the menu. backCount records the current screen (0 start, 1 theme list, 2
 * level list, 3 settings); other panels set it through SetCount, and both Escape and BackClick
 * step back one screen from it. anmOk works as a lock, so further back presses do nothing until a
 * tween finishes and SetOk arrives.
 */
using UnityEngine;

public class level_selects : MonoBehaviour
{
	public GameObject panelsetting;
	public GameObject panel;
	public GameObject startButton;
	public GameObject settingButton;
	public GameObject thema01;
	public GameObject thema02;
	public GameObject thema03;
	
	private int backCount;
	private bool anmOk;

	void Update ()
	{
		// Same steps as BackClick; the two switches must be changed together.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			switch (backCount) {
			case 0: //start 
				Application.Quit ();
			break;
			case 1: //levels
				if (!anmOk) {
					anmOk = true;
					thema01.SendMessage ("Close");
					startButton.SendMessage ("Open");
					settingButton.SendMessage ("Open");
				}
			break;
			case 2: //select level
				if (!anmOk) {
					anmOk = true;
					panel.SendMessage ("Close");
					thema01.SendMessage ("Open");
				}
			break;
			case 3: //setting
				if (!anmOk) {
					anmOk = true;
					panelsetting.SendMessage ("Close");
					GameObject.Find ("panellanguage").SendMessage ("Close");
					GameObject.Find ("panelcontrols").SendMessage ("Close");
					GameObject.Find ("panelsound").SendMessage ("Close");
					startButton.SendMessage ("Open");	
					settingButton.SendMessage ("Open");
				}
			break;
			}
		}
	}
	
	/// <summary>
	/// Sends Close to each menu panel and button; the language, controls and sound panels ignore it
	/// when already closed because of their state flags.
	/// </summary>
	void AllClose ()
	{
		thema01.SendMessage ("Close");
		startButton.SendMessage ("Close");
		settingButton.SendMessage ("Close");
		panel.SendMessage ("Close");
		panelsetting.SendMessage ("Close");
		GameObject.Find ("panellanguage").SendMessage ("Close");
		GameObject.Find ("panelcontrols").SendMessage ("Close");
		GameObject.Find ("panelsound").SendMessage ("Close");
	}
	
	void Start ()
	{
		
	}
	
	/// <summary>
	/// themaNo is only logged; the panel just replays its tween.
	/// </summary>
	public void FillButtons (int themaNo)
	{
		Debug.Log ("Open Thema : " + themaNo.ToString ());
		panel.GetComponent<TweenPosition> ().Reset ();
		panel.GetComponent<TweenPosition> ().Play (true);
	}
	
	/// <summary>
	/// Slides the level panel up to y 500, the same off-screen spot that level_panel.Close uses.
	/// </summary>
	void ClosePanel ()
	{
		TweenPosition tw = panel.GetComponent<TweenPosition> ();
		tw.from = new Vector3 (3.3f, 0);
		tw.to = new Vector3 (3.3f, 500);
		tw.Reset ();
		tw.Play (true);
	}
	
	/// <summary>
	/// Takes a float because callers send 1f, 2f or 3f through SendMessage; Convert.ToInt32 rounds,
	/// so 2f becomes 2.
	/// </summary>
	public void SetCount (float count)
	{
		backCount = System.Convert.ToInt32 (count);
	}
	
	public void SetOk ()
	{
		anmOk = false;
	}
	
	public void BackClick ()
	{
		switch (backCount) {
		case 0: //start 
			Application.Quit ();
		break;
		case 1: //levels
			if (!anmOk) {
				anmOk = true;
				thema01.SendMessage ("Close");
				startButton.SendMessage ("Open");
				settingButton.SendMessage ("Open");
			}
		break;
		case 2: //select level
			if (!anmOk) {
				anmOk = true;
				panel.SendMessage ("Close");
				thema01.SendMessage ("Open");
			}
		break;
		case 3: //setting
			if (!anmOk) {
				anmOk = true;
				panelsetting.SendMessage ("Close");
				GameObject.Find ("panellanguage").SendMessage ("Close");
				GameObject.Find ("panelcontrols").SendMessage ("Close");
				GameObject.Find ("panelsound").SendMessage ("Close");
				startButton.SendMessage ("Open");	
				settingButton.SendMessage ("Open");
			}
		break;
		}
	}
	
	
}
