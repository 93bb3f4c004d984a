/*
 * Theme button that also drives its sibling themes. Open and Close play its own tween plus the
 * plain tweens of thema2 and thema3. A click closes the list, saves a scene-name prefix such as
 * T1_ and opens the pa level panel.
 */
using UnityEngine;

public class thema : MonoBehaviour
{
	public thema thema2;
	public thema thema3;
	public int themaNo;
	public GameObject mainmenu;
	
	private TweenPosition twOpen;
	private TweenPosition twClose;
	
	private bool anmOk;
	public bool enable = true;
	// Use this for initialization
	void Start ()
	{
		// The open and close tweens are told apart by tweenGroup 1 and 2; if no tween has a given
		// group, its field stays null.
		TweenPosition[] tws = this.GetComponents<TweenPosition> ();
		foreach (TweenPosition tw in tws) {
			if (tw.tweenGroup == 1) {
				twOpen = tw;
			} else if (tw.tweenGroup == 2) {
				twClose = tw;
			}
		}
	}
	
	void OnClick ()
	{
		
		if (enable) {
			Close ();
			PlayerPrefs.SetString ("THEMA", "T" + themaNo.ToString () + "_");
			GameObject.Find ("pa").SendMessage ("Open");
			
			// A back count of 2 lets level_selects step back from the level list to the themes.
			GameObject.Find ("menu").SendMessage ("SetCount", 2f);
		}
	}
	
	public void Open ()
	{
		if (!anmOk) {
			twOpen.Reset ();
			twOpen.Play (true);
			thema2.SingleOpen ();
			thema3.SingleOpen ();
			
			// A back count of 1 marks the theme list as the current screen.
			GameObject.Find ("menu").SendMessage ("SetCount", 1f);
		}
	}
	
	public void Close ()
	{
		if (!anmOk) {
			twClose.Reset ();
			twClose.Play (true);
			thema2.SingleClose ();
			thema3.SingleClose ();	
		}
	}
	
	public void SingleOpen ()
	{
		twOpen.Reset ();
		twOpen.Play (true);
	}
	public void SingleClose ()
	{
		twClose.Reset ();
		twClose.Play (true);
	}		
	
	void OnFinish ()
	{
		anmOk = false;
		GameObject.Find ("menu").SendMessage ("SetOk");
	}
	
}
