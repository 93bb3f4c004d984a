using UnityEngine;

public class mainmenulanguage : MonoBehaviour {
	
	
	
	private void Start()
	{
		int lang = PlayerPrefs.GetInt("LANG",0);
		
		GameObject.Find("lbStart").GetComponent<UILabel>().text = LNG.LNG_TABLE[lang,0];
		GameObject.Find("lbSetting").GetComponent<UILabel>().text = LNG.LNG_TABLE[lang,1];
		GameObject.Find("sound_label").GetComponent<UILabel>().text = LNG.LNG_TABLE [lang,2];
		GameObject.Find("language_label").GetComponent<UILabel>().text = LNG.LNG_TABLE [lang,6];
		GameObject.Find("controls_label").GetComponent<UILabel>().text = LNG.LNG_TABLE [lang,3];
		GameObject.Find("lbBuy_thema3").GetComponent<UILabel>().text = LNG.LNG_TABLE[lang,9];
	}
}
