// A plain stand-in for the MoPub ad service: ads are not rebuilt here. Each call only logs "ad: <call> <unit id>"
// and shows nothing.
using UnityEngine;

public enum MoPubAdPosition
{
	TopLeft
}

public class MoPubAds
{
	public static string _bannerAdUnitId = "banner";
	public static string _interstitialOnSelectionId = "interstitial-selection";
	public static string _interstitialOnGpEndId = "interstitial-gameplay-end";
	public static string _interstitialOnExit = "interstitial-exit";

	public static void initBanner (string adUnitId, MoPubAdPosition position)
	{
		Debug.Log ("ad: initBanner " + adUnitId + " " + position);
	}

	public static void loadAd (string adUnitId)
	{
		Debug.Log ("ad: loadAd " + adUnitId);
	}

	public static void showAd (string adUnitId)
	{
		Debug.Log ("ad: showAd " + adUnitId);
	}

	public static void showBanner ()
	{
		Debug.Log ("ad: showBanner");
	}

	public static void hideBanner ()
	{
		Debug.Log ("ad: hideBanner");
	}
}
