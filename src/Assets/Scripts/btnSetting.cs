using UnityEngine;

public class btnSetting : MonoBehaviour {
	public btnStart bStart;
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
		bStart.Close();
		GameObject.Find("panelsetting").SendMessage("Open");
	}
	public void Open()
	{
		if(!anmOk)
		{
			twOpen.Reset();
			twOpen.Play(true);
			GameObject.Find("menu").SendMessage("SetCount",0f);// menu sayfasındaki navigator ok'lardaki sayı değerlerini güncellemek için gönderildi.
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
