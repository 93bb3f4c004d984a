/*
 * Sets the start, settings, sound, language, controls and theme-3 buy labels once at scene start,
 * reading each from the text table row for the saved LANG.
 */
using UnityEngine;

public class mainmenulanguage : MonoBehaviour {
	
	
	
	private void Start()
	{
		int lang = PlayerPrefs.GetInt("LANG",0);
		
		GameObject.Find("lbStart").GetComponent<UILabel>().text = LNG.LNG_TABLE[lang,LNG.START];
		GameObject.Find("lbSetting").GetComponent<UILabel>().text = LNG.LNG_TABLE[lang,LNG.SETTING];
		GameObject.Find("sound_label").GetComponent<UILabel>().text = LNG.LNG_TABLE [lang,LNG.SOUND];
		GameObject.Find("language_label").GetComponent<UILabel>().text = LNG.LNG_TABLE [lang,LNG.LANGUAGE];
		GameObject.Find("controls_label").GetComponent<UILabel>().text = LNG.LNG_TABLE [lang,LNG.CONTROL];
		GameObject.Find("lbBuy_thema3").GetComponent<UILabel>().text = LNG.LNG_TABLE[lang,LNG.BUY_THEMA3];
	}
}
