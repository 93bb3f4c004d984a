/*
 * When the load hits an object tagged zemin, container or container2, it sends BoxCrash to the
 * object named forklift, which ends the run as a crash.
 */
using UnityEngine;

public class yuk : MonoBehaviour {

    GameObject forklift;

	void Start () {
        forklift = GameObject.Find("forklift");	
	}

    void OnCollisionEnter(Collision other) {
        if (other.gameObject.tag == "zemin" || other.gameObject.tag == "container" || other.gameObject.tag == "container2") {
            forklift.SendMessage("BoxCrash");
        }
    }

}
