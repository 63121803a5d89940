/*
 * Wraps several mobile ad networks behind static calls that game code can use without holding a
 * reference. Start records the scene's instance, initializes AdMob only on the first run,
 * initializes Unity Ads, and preloads a banner and an interstitial. Each full-screen call turns on
 * the first child of every object tagged "AdPannel" and sets a deadline two seconds ahead; Update
 * or the Reset coroutine turns those children off once it passes. smartAds tries AdMob, then Unity
 * Ads, then Chartboost, then StartApp, showing only the first that is ready.
 */
using System;using System.Collections;using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{

	public string UnityID;
	public bool testMode;
	public string InterstitialsAdID; 
	public string BannerID;
	public AdPosition adPos;
	/// <summary>
	/// Static so the static methods can reach them; they stay null until Start first runs, so
	/// calling those methods earlier throws a NullReferenceException.
	/// </summary>
	private static BannerView bannerView;
	private static InterstitialAd interstitial;


	/// <summary>
	/// Zero means no overlay is pending; otherwise it holds the realtimeSinceStartup moment after
	/// which the overlays are hidden.
	/// </summary>
	private static float time = 0;
	private static bool firstTime = true;
	/// <summary>
	/// The most recently started manager, used only to host the smartAds coroutine.
	/// </summary>
	private static AdsManager instance;
	void Start ()
	{
		instance = this;
		if (firstTime) {
			MobileAds.Initialize ("ADMOB_APP_ID_PLACEHOLDER");
			firstTime = false;
		}
		Advertisement.Initialize (UnityID, testMode);
		Advertisement.Banner.Load ();
		RequestBanner ();
		RequestInterstitial ();
		time = 0;
		Chartboost.cacheInterstitial (CBLocation.Default); 
	}

	#region Admob
	//request banner
	private void RequestBanner ()
	{
		// Destroys the banner left by an earlier Start before replacing it, so only one stays
		// alive.
		if (bannerView != null) bannerView.Destroy ();
		bannerView = new BannerView (BannerID, AdSize.Banner, adPos);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd (request);
	}

	private void RequestInterstitial ()//request full-screen ad
	{
		if (interstitial != null) interstitial.Destroy ();
		interstitial = new InterstitialAd (InterstitialsAdID);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request); //调用加载广告
	}
	#endregion
	// Update is called once per frame
	void Update ()
	{
		// Uses unscaled real time, so the deadline still passes while the game is paused. For
		// example, an ad shown at 100.0 s sets time to 102.0, and the overlays hide on the first
		// frame after that.
		if (time != 0 && time < Time.realtimeSinceStartup) {
			GameObject[] GO = GameObject.FindGameObjectsWithTag ("AdPannel");
			for (int i = 0; i < GO.Length; i++) {
				// Each tagged object must have at least one child, or GetChild throws.
				GO [i].transform.GetChild (0).gameObject.SetActive (false);
			}
			time = 0;
		}
	}

	#region Static
	#region Unity
	//Banner
	public static void ShowUnityBanner ()
	{//banner ad
		if (Advertisement.Banner.isLoaded) {
			Advertisement.Banner.Show ();
		} else {
			ShowAdmobBanner ();
		}
	}

	public static void HideUnityBanner ()
	{//banner ad
		Advertisement.Banner.Hide ();
		// Reloads the Unity banner so one is ready next time, and also hides the AdMob banner,
		// since either may be the one showing.
		Advertisement.Banner.Load ();
		HideAdmobBanner ();
	}

	//Interstitial
	public static void UnityAdNormal ()
	{
		time = Time.realtimeSinceStartup + 2;
		GameObject[] GO = GameObject.FindGameObjectsWithTag ("AdPannel");
		for (int i = 0; i < GO.Length; i++) {
			GO [i].transform.GetChild (0).gameObject.SetActive (true);
		}
		if (Advertisement.IsReady()) {
			Advertisement.Show ();
		}
	}
	#endregion

	#region  Admob
	//Interstitial
	public static void ShowInterstialAd ()
	{ //full-screen ad
		time = Time.realtimeSinceStartup + 2;
		GameObject[] GO = GameObject.FindGameObjectsWithTag ("AdPannel");
		for (int i = 0; i < GO.Length; i++) {
			GO [i].transform.GetChild (0).gameObject.SetActive (true);
		}
		if (interstitial.IsLoaded()) {
			interstitial.Show ();
		}
		// Requests a new ad whether or not one was shown, so a later call may find one loaded.
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public static void CancelInterstialAd ()
	{ //Cancel full-screen ad
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	//Banner
	public static void ShowAdmobBanner ()
	{//showbanner
		bannerView.Show ();
	}

	public static void HideAdmobBanner ()
	{//hidebanner
		bannerView.Hide ();
	}
	#endregion

	#region ChartBoost
	public static void ChartBoostAd ()
	{
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			Chartboost.showInterstitial (CBLocation.Default);
		}
		// Recaches after each attempt so a later call has an ad ready.
		Chartboost.cacheInterstitial (CBLocation.Default);
	}
	#endregion
	#region  smart
	public static void smartAds ()
	{
		time = Time.realtimeSinceStartup + 2;
		GameObject[] GO = GameObject.FindGameObjectsWithTag ("AdPannel");
		for (int i = 0; i < GO.Length; i++) {
			GO [i].transform.GetChild (0).gameObject.SetActive (true);
		}
		// Resets the overlays after two seconds, matching the deadline that Update also checks.
		instance.StartCoroutine ("Reset", 2f);
		if (interstitial.IsLoaded()) {
			interstitial.Show ();
		} else {
			if (Advertisement.IsReady()) {
				Advertisement.Show ();
			} else {
				if (Chartboost.hasInterstitial (CBLocation.Default)) {
					ChartBoostAd ();
				} else {
					if (StartAppManager.StartAppInterstitialAd.IsReady ()) {
						StartAppManager.ShowStartAppInterstitial ();
					}
				}
			}
		}

	}
	IEnumerator Reset (float Count)
	{
		yield return new WaitForSeconds (Count);
		GameObject[] GO = GameObject.FindGameObjectsWithTag ("AdPannel");
		for (int i = 0; i < GO.Length; i++) {
			GO [i].transform.GetChild (0).gameObject.SetActive (false);
		}
		time = 0;
		yield return null;
	}
	#endregion
	#endregion
}
