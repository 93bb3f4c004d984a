/*
 * On click, asks the pause object to run its ReplayLevel.
 */
using UnityEngine;

public class pauseReplayMenu : MonoBehaviour {
	
	void OnClick () 
	{
		GameObject.Find("pause").SendMessage("ReplayLevel");
	}
}
