/*
 * On start, requests and shows a top smart banner, then requests an interstitial that is shown as
 * soon as its AdLoaded event fires; both ad objects are released when the component is destroyed.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class AdsController : MonoBehaviour {

	private InterstitialAd interstitial;
	private BannerView bannerView;

	// Use this for initialization
	public void Start () {
		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Top);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd (request);
		bannerView.Show();
		this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		// Subscribed before LoadAd so that a load finishing quickly still reaches the handler.
		this.interstitial.AdLoaded += HandleAdLoaded;
		AdRequest request2 = new AdRequest.Builder().Build();
		this.interstitial.LoadAd(request2);
	}

	public void HandleAdLoaded(object sender, EventArgs args){
		if (this.interstitial != null)
			this.interstitial.Show ();
	}

	public void OnDestroy(){
		if (this.interstitial != null) {
			this.interstitial.AdLoaded -= HandleAdLoaded;
			this.interstitial.Destroy ();
		}
		if (this.bannerView != null)
			this.bannerView.Destroy ();
	}
}
