/*
 * When an object tagged yuk enters, sends OnStartAnm to the forklift object found once in Start.
 */
using UnityEngine;

public class finishThema03 : MonoBehaviour {
	private GameObject forklift;
	// Use this for initialization
	void Start () {
		forklift = GameObject.Find("forklift");
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="yuk"){
			forklift.SendMessage("OnStartAnm");
		}
	}
}
