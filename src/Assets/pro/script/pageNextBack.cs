/*
 * Relays this button's click to the pLevelSelect object as the message named in Msj.
 */
using UnityEngine;

public class pageNextBack : MonoBehaviour {
	
	private GameObject pLevel;
	public string Msj;
	
	void Start () {
		
		pLevel = GameObject.Find("pLevelSelect");
	
	}
	
	void OnClick()
	{
		pLevel.SendMessage(Msj);
	}
}
