/*
 * Plays a forward position tween on the first collision only; Stop restarts it toward x and z
 * zero.
 */
using UnityEngine;

public class asansor : MonoBehaviour {
	private bool en=false;

	void OnCollisionEnter (Collision other) {
		if(!en){
			transform.GetComponent<TweenPosition>().Play(true);
			en=true;
		}
	}

	public void Stop(){
		transform.GetComponent<TweenPosition>().Reset();
		transform.GetComponent<TweenPosition>().to = new Vector3(0,  transform.position.y,0);
		transform.GetComponent<TweenPosition>().Play(true);
	}
}
