/*
 * Next button: forwards NextScene to the first of gokart_car, jeep or forklift that exists; for an
 * absent name the call throws and its catch moves on to the next.
 */
using UnityEngine;

public class finishpanel_next : MonoBehaviour
{
	public string nextLevelObject = "gokart_car";

	void OnClick ()
	{
		try {
			GameObject.Find ("gokart_car").SendMessage ("NextScene");
			return;
		} catch {
		}
		
		try {
			GameObject.Find ("jeep").SendMessage ("NextScene");
			return;
		} catch {
		}
		
		try {
			GameObject.Find ("forklift").SendMessage ("NextScene");
		} catch {
		}
	}
}
