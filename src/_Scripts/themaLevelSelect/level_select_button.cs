/*
 * Level button: closes the pa panel and asks it to load the saved theme prefix plus levelNo, e.g.
 * T2_ and 4 give T2_4.
 */
using UnityEngine;

public class level_select_button : MonoBehaviour
{
	public int levelNo;
	// Use this for initialization
	void Start ()
	{

	}
	
	void OnClick ()
	{
		string lvlStr=PlayerPrefs.GetString("THEMA");
		
		GameObject.Find ("pa").SendMessage ("Close");
		GameObject p = GameObject.Find ("pa");
		p.SendMessage ("openLevel", lvlStr +levelNo.ToString());
	}
}
