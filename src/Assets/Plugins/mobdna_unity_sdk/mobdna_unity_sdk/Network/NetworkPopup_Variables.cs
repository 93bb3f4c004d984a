using UnityEngine;

public static class NetworkPopup_Variables
{
	//Was the ad displayed by the delegate was called
	public static bool didDisplayAd = false;
}
