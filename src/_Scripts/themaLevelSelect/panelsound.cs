/*
 * Sound sub-panel with the same guarded slide between x 1200 and 150 as the controls and language
 * panels.
 */
using UnityEngine;

public class panelsound : MonoBehaviour {

	private bool state;
	void Open () {
		if(!state){
			TweenPosition tw=this.GetComponent<TweenPosition>();
			tw.from=new Vector3(1200,10,0);
			tw.to=new Vector3(150,10,0);
			tw.Reset();
			tw.Play(true);
			state=true;
		}
	}
	
	void Close () {
		if(state){
			TweenPosition tw=this.GetComponent<TweenPosition>();
			tw.from=new Vector3(150,10,0);
			tw.to=new Vector3(1200,10,0);
			tw.Reset();
			tw.Play(true);
			state=false;
		}

	}
}
