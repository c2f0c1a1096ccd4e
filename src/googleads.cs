using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads a full-screen ad at startup unless ads are removed, and services the "adds" (show) and
/// "dst" (reload) flags each frame.
/// </summary>
public class googleads : MonoBehaviour
{
	private InterstitialAd interstitial;
	private BannerView bannerView;
	private string AddBanner = string.Empty;
	public string AddInterstitial = string.Empty;


	void Awake(){

		// A fresh install defaults to ads enabled (0).
		if(!PlayerPrefs.HasKey("RemoveAds"))
		{
			PlayerPrefs.SetInt("RemoveAds",0);
		}
		// Both flags are reset at startup so values left from an earlier session cannot trigger a
		// show or reload at once.
		PlayerPrefs.SetInt("adds",0);
		PlayerPrefs.SetInt("dst",0);
		if (PlayerPrefs.GetInt("RemoveAds")==0){
		RequestInterstitial();
		// The object survives scene changes only when ads are on; otherwise it is discarded with
		// this scene and the flags are never serviced.
		DontDestroyOnLoad(gameObject);}
		print(PlayerPrefs.GetInt("RemoveAds"));
		Application.LoadLevel(1);
	}

	void Update(){
		if(PlayerPrefs.GetInt("adds")==1){
			
			ShowInterstitial();
			
		}
		// The show flag is cleared every frame, even when no ad was ready, so a request made while
		// loading is dropped and the game must raise "adds" again.
		PlayerPrefs.SetInt("adds",0);
		if(PlayerPrefs.GetInt("dst")==1){
			// The old ad is destroyed before a new one is requested, so only one interstitial is
			// held at a time.
			interstitial.Destroy();

RequestInterstitial();
			PlayerPrefs.SetInt("dst",0);
		}
	}
	private void RequestBanner()
	{

		bannerView = new BannerView(AddBanner, AdSize.SmartBanner, AdPosition.Bottom);
		
		
		//this handler is called when an ad is requested and an ad is returned, loads and ready to be displayed.
		bannerView.OnAdLoaded+= HandleOnAdLoaded;
		
		//This handler is called when an ad request failed to load.
		this.bannerView.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
		
		//This handler is called when an ad is clicked.
		this.bannerView.OnAdOpening += this.HandleOnAdOpening;
		
		//This handler is called when the user returns from the app after an ad click.
		this.bannerView.OnAdClosed += this.HandleOnAdClosed;
		
		//This handler is called when an ad click caused the user to leave the application.
		this.bannerView.OnAdLeavingApplication += this.HandleOnAdLeftApplication;

		this.bannerView.LoadAd(createAdRequest());
	}
	private void RequestInterstitial()
	{
		interstitial = new InterstitialAd(AddInterstitial);
		
		//This handler is called when an interstitial ad request is successful.
		interstitial.OnAdLoaded+= this.HandleOnInterstitialLoaded;
		
		//This handler is called when an interstitial ad request failed to load.
		this.interstitial.OnAdFailedToLoad += this.HandleOnInterstitialFailedToLoad;
		
		//This handler is called before an interstitial ad request is clicked.
		this.interstitial.OnAdOpening += this.HandleOnInterstitialOpening;
		
		//This handler is called after an interstitial ad is closed.
		this.interstitial.OnAdClosed += this.HandleOnInterstitialClosed;
		
		//This handler is called when an ad click caused the user to leave the application.
		this.interstitial.OnAdLeavingApplication += this.HandleOnInterstitialLeftApplication;
		
		// Load the interstitial with the request.
		this.interstitial.LoadAd(createAdRequest());
	}
	
	/// <summary>
	/// Every ad request is built here, with the simulator marked as a test device.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice(string.Empty) 
				.Build();
	}
	private void ShowInterstitial()
	{
		// Show only a loaded ad; otherwise the call does nothing.
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else {
			print("not ready yet.");
		}
	}
	
	public void HandleOnAdLoaded(object sender, EventArgs args)
	{
		print("HandleOnAdLoaded event received.");
	
	}
	
	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleOnFailedToReceiveAd message: " + args.Message);
	}
	
	public void HandleOnAdOpening(object sender, EventArgs args)
	{
		print("HandleAdOpeneding");
	}
	
	private void HandleOnAdClosing(object sender, EventArgs args)
	{
		print("HandleOnAdClosing event received");
	}
	
	public void HandleOnAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	
	}
	
	public void HandleOnAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	public void HandleOnInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded.");
	}
	
	public void HandleOnInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitial message: " + args.Message);
	}
	
	public void HandleOnInterstitialOpening(object sender, EventArgs args)
	{
		print("HandleInterstitial");
	}
	
	private void HandleOnInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleOnInterstitial event received");
	}
	
	public void HandleOnInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleOnInterstitialClosed");
	}
	public void HandleOnInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleOnInterstitialLeftApplication");
	}


}
