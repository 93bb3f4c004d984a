/*
 * Replay button: sends ReplayLevel on click, or BackThemaClick when it receives BackThema, to the
 * first vehicle found among gokart_car, jeep and forklift.
 */
using UnityEngine;

public class finishpanel_replay : MonoBehaviour
{
	public string nextLevelObject = "gokart_car";

	void OnClick ()
	{
		// Find returns null for an absent object, so SendMessage throws and the empty catch tries
		// the next name.
		try {
			GameObject.Find ("gokart_car").SendMessage ("ReplayLevel");
			return;
		} catch {
		}
		
		try {
			GameObject.Find ("jeep").SendMessage ("ReplayLevel");
			return;
		} catch {
		}
		
		try {
			GameObject.Find ("forklift").SendMessage ("ReplayLevel");
		} catch {
		}
		
	}

	/// <summary>
	/// Sent by finishpanel_backmenu just before it loads the menu scene.
	/// </summary>
	void BackThema ()
	{
		try {
			GameObject.Find ("gokart_car").SendMessage ("BackThemaClick");
			return;
		} catch {
		}
		
		try {
			GameObject.Find ("jeep").SendMessage ("BackThemaClick");
			return;
		} catch {
		}
		
		try {
			GameObject.Find ("forklift").SendMessage ("BackThemaClick");
		} catch {
		}
	}
}
