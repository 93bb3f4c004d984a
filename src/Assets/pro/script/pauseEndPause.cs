/*
 * On click, asks the pause object to resume through ExternContinue.
 */
using UnityEngine;

public class pauseEndPause : MonoBehaviour {
	
	void OnClick () {
		GameObject.Find("pause").SendMessage("ExternContinue");
	}
	
}
