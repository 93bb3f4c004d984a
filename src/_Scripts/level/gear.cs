/*
 * Forward/reverse toggle: touchGear flips gearStatus, sets all four button sprites to match, and
 * ignores further calls until a 300 ms timer re-enables clicks.
 */
using UnityEngine;
using Timer = System.Timers.Timer;
using System.Timers;

public class gear : MonoBehaviour
{
	private UIImageButton imgButton;
	public bool gearStatus;
	private Timer clickTimer;
	private bool clickEn = true;
	
	// Use this for initialization
	void Start ()
	{
		imgButton = this.GetComponent<UIImageButton> ();
		this.gameObject.tag = "gear";
		
		// System.Timers.Timer raises Elapsed on a thread-pool thread; the handler only sets a bool
		// and stops the timer, so it fires once per click.
		clickTimer = new Timer ();
		clickTimer.Interval = 300;
		clickTimer.Elapsed += new ElapsedEventHandler (clickTimer_Elapsed);
	}
	
	void clickTimer_Elapsed (object sender, ElapsedEventArgs e)
	{
		clickEn = true;
		clickTimer.Stop ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void touchGear ()
	{
		// Calls within 300 ms of a toggle are ignored, so one tap cannot toggle twice.
		if (clickEn) {
			clickEn = false;
			imgButton.enabled = false;
			
			if (gearStatus) {
				gearStatus = false;
				imgButton.normalSprite = "vites_ileri";
				imgButton.hoverSprite = "vites_ileri";
				imgButton.pressedSprite = "vites_ileri";
				imgButton.disabledSprite = "vites_ileri";	
			} else {
				gearStatus = true;
				imgButton.normalSprite = "vites_geri";
				imgButton.hoverSprite = "vites_geri";
				imgButton.pressedSprite = "vites_geri";
				imgButton.disabledSprite = "vites_geri";
			}
			
			imgButton.enabled = true;
			clickTimer.Start ();
		}
	}
}
