using UnityEngine;

public class camcontrolpanel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdMob.init(WebSettings.admobPubId,WebSettings.admobPubId);
		AdMob.createBanner(WebSettings.admobBannerAd,WebSettings.admobBannerAd, AdMobBanner.SMART_BANNER, AdMobLocation.BOTTOM_CENTER);
	}
	void RefreshAdd(){
		AdMob.init(WebSettings.admobPubId,WebSettings.admobPubId);
		AdMob.createBanner(WebSettings.admobBannerAd,WebSettings.admobBannerAd, AdMobBanner.SMART_BANNER, AdMobLocation.BOTTOM_CENTER);
	}
	void OnDisable(){
		AdMob.destroyBanner();
	}
	public void Open()// Kamera menüsünün  icindeki  butonlarda fotoğrafların vb. sol taraftan  geldiğinden kamera menüsüne gelince sol taraftan gelen nesnelerede gelmesi icin kullanılmıssır.
	{
		TweenPosition tw = GetComponent<TweenPosition>();
		tw.from=new Vector3(0,420);
		tw.to=new Vector3(0,160);
		tw.Reset();
		tw.Play(true);
	}
	public void Close()
	{
		TweenPosition tw = GetComponent<TweenPosition>();
		tw.from=new Vector3(0,160);
		tw.to=new Vector3(0,420);
		tw.Reset();
		tw.Play(true);
	}
}
