// Stand-in for the MoPub ad service: it loads and shows no ads, it reports each call with Debug.Log.
// Nothing in it buys or sets ad removal.
using UnityEngine;

public static class MoPubAds
{
	/// <summary>
	/// The pref that reads 1 once ads are removed.
	/// </summary>
	public const string _RemoveAdPrefs = "RemoveAds";
	public const string _interstitialOnSelectionId = "interstitial-on-selection";
	public const string _interstitialOnGpEndId = "interstitial-on-gameplay-end";

	public static void loadAd(string adUnitId)
	{
		Debug.Log("MoPubAds loadAd " + adUnitId);
	}

	public static void showAd(string adUnitId)
	{
		Debug.Log("MoPubAds showAd " + adUnitId);
	}

	public static void showBanner()
	{
		Debug.Log("MoPubAds showBanner");
	}
}
