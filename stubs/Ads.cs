// Stand-ins for the AdMob Android plug-in (AdMobAndroid) and for Unity Ads
// (UnityEngine.Advertisements.Advertisement). No ad network is reached: a request makes an
// interstitial ready, showing one uses it up, and each prints what it would show.
using UnityEngine;

public static class AdMobAndroid
{
	internal static bool ready;

	public static void requestInterstital(string adUnitId)
	{
		ready = true;
		Debug.Log("AdMob: interstitial requested for " + adUnitId);
	}

	public static bool isInterstitalReady() => ready;

	public static void displayInterstital()
	{
		ready = false;
		Debug.Log("AdMob: interstitial shown");
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported => true;
		public static bool isInitialized { get; internal set; }

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Debug.Log("Unity Ads: initialised " + gameId);
		}

		public static void Show()
		{
			Debug.Log("Unity Ads: ad shown");
		}
	}
}
