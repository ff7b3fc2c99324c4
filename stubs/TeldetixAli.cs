// Stand-in for the ad wrapper (banners, interstitials and video ads): it shows nothing, and only
// prints and counts what the game asks for.
using UnityEngine;

public static class TeldetixAli
{
	public enum TeldetixAdPostion
	{
		TopCenter,
		TopRight,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight,
		Top
	}

	public static int bannersShown, bannersHidden, interstitialsShown, unityAdsShown;
	public static TeldetixAdPostion bannerPosition;

	public static void ShowAddBanner (TeldetixAdPostion position)
	{
		bannersShown++;
		bannerPosition = position;
		Debug.Log ("Ad: banner at " + position);
	}

	public static void HideAddBanner ()
	{
		bannersHidden++;
		Debug.Log ("Ad: banner hidden");
	}

	public static void ShowInterstitial ()
	{
		interstitialsShown++;
		Debug.Log ("Ad: interstitial");
	}

	public static void ShowUnityAd ()
	{
		unityAdsShown++;
		Debug.Log ("Ad: video");
	}
}
