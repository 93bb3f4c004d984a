/*
 * When sent OnComp, makes finishpanel replay its scale animation through RunAnm.
 */
using UnityEngine;

public class star : MonoBehaviour
{
	object finishpanel;
	
	void OnComp ()
	{
		GameObject.Find ("finishpanel").SendMessage ("RunAnm");
	}
}
