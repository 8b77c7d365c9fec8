using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobController : MonoBehaviour {

    private BannerView bannerView;
	private InterstitialAd interstitial;
	private RewardBasedVideoAd rewardBasedVideo;
		
	// Use this for initialization
	private void Start () {
        // The banner and the interstitial are requested at startup, so the interstitial has time to
        // load before the first game over that can show it.
        RequestBanner();
        RequestInterstitial();
	}

	private void RequestBanner()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		

		// Create a smart banner at the bottom of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}
	private void RequestInterstitial()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		Debug.Log("Add id: " + adUnitId);
		// Destroy the previous interstitial before replacing it.
		if (interstitial != null) {
			interstitial.Destroy();
		}
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);

		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		// Every request built here is marked as not child-directed and carries the same background
		// colour extra.
		return new AdRequest.Builder()
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}
	public void ShowBanner()
	{
		bannerView.Show ();
	}
	public void HideBanner()
	{
		bannerView.Hide ();
	}
	private void RequestRewardBasedVideo()
	{
		string adUnitId = "INSERT_ANDROID_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";

		// Load the rewarded video ad with the request.
		rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
	}

	public void ShowInterstitial()
	{
		// If the ad isn't loaded, nothing is shown this time and a fresh request starts, so a
		// later call may find one ready.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
		else {
			RequestInterstitial();
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}

	private void ShowRewardBasedVideo()
	{
		if (rewardBasedVideo.IsLoaded()) {
			rewardBasedVideo.Show();
		}
		else {
			MonoBehaviour.print("Reward based video ad is not ready yet.");
		}
	}
}
