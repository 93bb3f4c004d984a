using UnityEngine;

public class btnStart : MonoBehaviour {
	public btnSetting bSetting;
	TweenPosition twOpen;
	TweenPosition twClose;
	bool anmOk;
	void Start()
    {
		TweenPosition[] tw =GetComponents<TweenPosition>();
		foreach(TweenPosition t in tw)
		{
			if(t.tweenGroup==1)
			{
				twOpen=t;
			}
			else if (t.tweenGroup==2)
			{
				twClose=t;
			}
		}
    }
	void OnClick()
	{

		Close();
		bSetting.Close();
		GameObject a = GameObject.Find("thema01");
		thema tema =a.GetComponent<thema>(); // tema1'de bulunan açılma animasyonun tetiklemek için stat noktalarının pozisyonu belirlenmektedir.
		tema.Open();
		GameObject.Find("menu").SendMessage("SetCount",1f);// menu sayfasındaki navigator ok'lardaki sayı değerlerini güncellemek için gönderildi.
	}
	public void Open()
	{
		if(!anmOk)
		{
			twOpen.Reset();
			twOpen.Play(true);
		}
	}
	public void Close()
	{
		if(!anmOk)
		{
			twClose.Reset();
			twClose.Play(true);
		}
	}
	void OnFinish()
	{
		anmOk=false;
		GameObject.Find("menu").SendMessage("SetOk");// menu sayfasındaki navigator ok'lardaki sayı değerlerini güncellemek için gönderildi.
	}
}
