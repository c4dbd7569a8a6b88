// Stand-in for the Google Mobile Ads plugin: no ad network, so an ad loads at once and Show and Destroy write a line.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() => new();
		}
	}

	public enum AdSize { SmartBanner }

	public enum AdPosition { Top }

	public class Ad {
		readonly string adUnitId;
		public Ad(string adUnitId) => this.adUnitId = adUnitId;
		public void Show() => Console.WriteLine("ad shown: " + adUnitId);
		public void Destroy() => Console.WriteLine("ad destroyed: " + adUnitId);
	}

	public class BannerView : Ad {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) { }
		public void LoadAd(AdRequest request) { }
	}

	public class InterstitialAd : Ad {
		public event EventHandler AdLoaded;
		public InterstitialAd(string adUnitId) : base(adUnitId) { }
		public void LoadAd(AdRequest request) => AdLoaded?.Invoke(this, EventArgs.Empty);
	}
}
