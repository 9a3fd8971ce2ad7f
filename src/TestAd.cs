using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class TestAd : MonoBehaviour {
	
	//used to enable or disable test ad mode, enable during project development and disable in production.
	public bool enableTestAdMode;
	//Create a new banner view object
	private BannerView bannerView;
	//Create an interstitial view object - fullscreen ad. can also used to show video ad (must be registered in admob).
	private InterstitialAd interstitial;
	//interstitialCode - the AD UNIT ID that displayed in notification panel after advertisement has set up in admob.
	public string bannerCode = "YOUR_BANNER_AD_UNIT_ID";
	public string interstitialCode = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	//if you want to debug your game offline, the editor will display detail error but won't play video/fullscreen ad. 
	public string phoneID = string.Empty;
	//change fullscreen here
	public bool setFullScreenAdd = true;
	
	
	
	// Use this for initialization
	void Start () {
		// Show is called right after the load request, so a fullscreen ad that is still loading is
		// shown by HandleInterstitialLoaded instead.
		if(setFullScreenAdd){
			print("Fullscreen mode ON!");
			RequestInterstitial();
			//Show loaded full screen ad
			interstitial.Show();
		}else{
			// Exactly one ad type is requested per Start, so hideBannerView has nothing to hide in
			// fullscreen mode.
			print("Banner mode ON!");
			RequestBanner();
			//Show loaded banner ad
			bannerView.Show();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	//private functions below
	
	private void RequestBanner(){
		// The unit ID comes from the inspector field, so the serialized scene value takes
		// precedence over the default string.
		//Create a banner ad
		bannerView = new BannerView(bannerCode, AdSize.SmartBanner, AdPosition.Bottom);
		
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		// Failure is only logged; the banner object stays assigned and Show and Hide are still
		// called on it.
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		
		// Load the banner with the request.
		bannerView.LoadAd(createAdRequest());
		
	}
	
	/// <summary>
	/// A new InterstitialAd object is created on each call, and interstitial ads can only be shown
	/// once per load.
	/// </summary>
	private void RequestInterstitial(){
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(interstitialCode);
		
		//Register for adv event.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		
		// Load the interstitial with the request.
		interstitial.LoadAd(createAdRequest());
		
	}
	
	//create regular ad request filter. Enable test mode if developing
	private AdRequest createAdRequest(){
		// In test mode phoneID is passed as a test device even while it is still the empty
		// default.
		if(enableTestAdMode){
			return new AdRequest.Builder()
				.AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
				.AddTestDevice(phoneID)  // add code in bullet if exist
				.AddKeyword("game")
				.SetGender(Gender.Male)
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
		}
		else{
			// The production request carries no targeting, keywords or extras.
			return new AdRequest.Builder().Build();	
		}
	}
	
	#region Banner callback handlers
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received."); 
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	
	#endregion
	
	
	#region interstitial callback handlers
	
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received."); 
		interstitial.Show();
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	#endregion
	
	//called when banner needed to be disabled (example used: when game starts)
	public void hideBannerView(){
		// Checking for null keeps this safe when fullscreen mode never created a banner, or when
		// it is called before Start.
		if (bannerView != null) {
			bannerView.Hide ();
		}
	}
	
	//called when the menu scene is left: the native banner view is released with it
	void OnDestroy(){
		if (bannerView != null) {
			bannerView.Destroy ();
		}
	}
	
	
}
