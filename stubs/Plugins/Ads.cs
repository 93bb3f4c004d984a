// Stand-in for the AdMob, interstitial, ad-network popup and Facebook plug-ins: each prints what it was asked to show.
using UnityEngine;

public enum AdMobBanner { SMART_BANNER }

public enum AdMobLocation { BOTTOM_CENTER }

public static class AdMob
{
	public static void init(string publisherId, string tabletPublisherId)
	{
		Debug.Log("AdMob init");
	}

	public static void createBanner(string bannerId, string tabletBannerId, AdMobBanner type, AdMobLocation location)
	{
		Debug.Log("AdMob banner " + type + " at " + location);
	}

	public static void destroyBanner()
	{
		Debug.Log("AdMob banner removed");
	}
}

public class Interstitials : MonoBehaviour
{
	public static void showAd()
	{
		Debug.Log("Interstitial ad shown");
	}
}

public static class Setting
{
	public static bool adsLoaded;
}

/// No ad account here.
public static class WebSettings
{
	public static string admobPubId = "";
	public static string admobBannerAd = "";
}

public static class NetworkPopup_Controller
{
	public static bool isIconReady()
	{
		return true;
	}

	/// A blank placeholder.
	public static Texture2D getIconTexture()
	{
		return new Texture2D();
	}

	public static void displayPopup(bool show)
	{
		Debug.Log("Ad network popup asked for (" + show + ")");
	}
}

public static class FacebookCombo
{
	public static void init()
	{
		Debug.Log("Facebook sign-in init");
	}
}
