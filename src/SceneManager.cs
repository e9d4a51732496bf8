using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class SceneManager : MonoBehaviour {

	public static InterstitialAd interstitial;
	/// <summary>
	/// Set to 1 after the first show and never reset here, so this class shows at most one ad per
	/// run.
	/// </summary>
	public static int showAd = 0;

	// Use this for initialization
	void Start () {
		// Each scene load replaces the static ad with a newly requested one.
		CreateAndLoadInterstitial();
	}
	
	//Shows an Ad for admob
	public static void ShowAd()
	{
		// Only an ad that has finished loading is shown; otherwise the call does nothing.
		if(interstitial.IsLoaded() && showAd == 0)
		
		{
			interstitial.Show();
			showAd = 1;
		}
	}
	
	public InterstitialAd CreateAndLoadInterstitial () {
		// The ad of an earlier load, shown or not, is destroyed before a new one replaces it.
		if (interstitial != null) interstitial.Destroy();
		interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
	    interstitial.AdLoaded += (object sender, EventArgs args) => {
	              };
	    interstitial.AdFailedToLoad += (object sender, AdFailedToLoadEventArgs args) => {
	              };
	    interstitial.AdOpened += (object sender, EventArgs args) => {
	              };
	    interstitial.AdClosing += (object sender, EventArgs args)  => {
	              };
	    interstitial.AdClosed += (object sender, EventArgs args) => {
	               interstitial.Destroy();
	              };
	    interstitial.AdLeftApplication += (object sender, EventArgs args) => {
	              };

	    AdRequest request = new AdRequest.Builder().Build();
	    interstitial.LoadAd(request);
	    	
		return interstitial;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
