/*
 * Settings panel that slides between x -800 and -450. It has no state flag, so every call replays
 * its tween. Opening sets the menu's back count to 3, and closing sets it to 2.
 */
using UnityEngine;

public class panelsetting : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void Open ()
	{
		TweenPosition tw = this.GetComponent<TweenPosition> ();
		tw.to = new Vector3 (-450, 0, 0);
		tw.from = new Vector3 (-800, 0, 0);
		tw.Reset ();
		tw.Play (true);
		
		GameObject.Find("menu").SendMessage("SetCount",3f);
	}
	void Close(){
		TweenPosition tw=this.GetComponent<TweenPosition>();
		tw.to=new Vector3(-800,0,0);
		tw.from=new Vector3(-450,0,0);
		tw.Reset();
		tw.Play(true);
		
			GameObject.Find("menu").SendMessage("SetCount",2f);

	
	}
}
