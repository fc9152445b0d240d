using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// One interstitial ad: loads it, and shows it no more often than the minimum seconds allow.
/// </summary>
public class MyAdmobInterstitial {

	InterstitialAd Ad;
	bool Debug;
	float LimitMinimumSeconds;
	float LastShownTime = float.NegativeInfinity;

	public static MyAdmobInterstitial Create (string unitId, bool debug) {
		MyAdmobInterstitial interstitial = new MyAdmobInterstitial ();
		interstitial.Ad = new InterstitialAd (unitId);
		interstitial.Debug = debug;
		return interstitial;
	}

	public MyAdmobInterstitial SetLimitMinimumSeconds (float seconds) {
		LimitMinimumSeconds = seconds;
		return this;
	}

	public void Load () {
		AdRequest.Builder builder = new AdRequest.Builder ();
		if (Debug) {
			builder.AddTestDevice (AdRequest.TestDeviceSimulator);
		}
		Ad.LoadAd (builder.Build ());
	}

	/// <summary>
	/// Shows a loaded ad once the limit has passed since its last showing, then loads the next one;
	/// an ad not yet loaded is loaded instead.
	/// </summary>
	public void Show () {
		if (!Ad.IsLoaded ()) {
			Load ();
			return;
		}
		if (Time.realtimeSinceStartup - LastShownTime >= LimitMinimumSeconds) {
			Ad.Show ();
			LastShownTime = Time.realtimeSinceStartup;
			Load ();
		}
	}
}
