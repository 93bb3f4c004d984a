/*
 * Back-to-menu button: notifies the vehicle through the replay button, then loads the newmenu
 * scene.
 */
using UnityEngine;

public class finishpanel_backmenu : MonoBehaviour
{

	void OnClick ()
	{
		GameObject.Find ("btn_replay").SendMessage ("BackThema");
		Application.LoadLevel ("newmenu");
	}
}
