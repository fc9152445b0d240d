/*
 * Keeps one lazily created manager holding four interstitial ads. Initialize creates and loads all
 * four once, and repeat calls change nothing, including the debug flag. The Show methods use those
 * fields, so Initialize has to run before any of them.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobManager {
	static AdmobManager _Manager;

	bool IsInitialized;

	MyAdmobInterstitial HomeAd;
	MyAdmobInterstitial LoadedGame;
	MyAdmobInterstitial PassedLevel;
	MyAdmobInterstitial GameOver;

	/// <summary>
	/// Overwritten by Initialize on its first call only.
	/// </summary>
	bool Debug = true;

	AdmobManager (){

	}

	public static AdmobManager Manager{
		get {
			if (_Manager == null) {
				_Manager = new AdmobManager ();		
			}
			return _Manager;
		}
	}

	public void Initialize(bool debug){
		if (!IsInitialized) {
			Debug = debug;
			HomeAd =        MyAdmobInterstitial.Create ("YOUR_ADMOB_HOME_INTERSTITIAL_UNIT_ID", Debug);
			// These three get a 60-second minimum through SetLimitMinimumSeconds, while the home
			// ad gets none.
			LoadedGame =    MyAdmobInterstitial.Create ("YOUR_ADMOB_LOADED_GAME_INTERSTITIAL_UNIT_ID", Debug).SetLimitMinimumSeconds(60);
			PassedLevel =   MyAdmobInterstitial.Create ("YOUR_ADMOB_PASSED_LEVEL_INTERSTITIAL_UNIT_ID", Debug).SetLimitMinimumSeconds(60);
			GameOver =      MyAdmobInterstitial.Create ("YOUR_ADMOB_GAME_OVER_INTERSTITIAL_UNIT_ID", Debug).SetLimitMinimumSeconds(60);

			 HomeAd.Load ();
              LoadedGame.Load ();
              PassedLevel.Load ();
              GameOver.Load ();	
	       }
		IsInitialized = true;
	}

	internal void ShowHomeAd ()
	{
		HomeAd.Show ();
	}
	internal void ShowLoadedAd ()
	{
		LoadedGame.Show ();
	}
	internal void ShowPassedAd ()
	{
		PassedLevel.Show ();
	}
	internal void ShowGameOverAd ()
	{
		GameOver.Show ();
	}
}
