/*
 * On the first collider with the matching tag, starts the linked car and removes this box
 * collider.
 */
using UnityEngine;

public class caranmTrigger : MonoBehaviour {
	public animasyoncar _car;
	public string triggerTag = "jeep";

	void OnTriggerEnter(Collider other){
		Debug.Log(other.gameObject.tag);
		if(other.gameObject.tag == triggerTag){
				_car.start = true;
				Destroy(GetComponent<BoxCollider>());
		}
	}

}
