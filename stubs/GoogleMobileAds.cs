// A plain stand-in for Google Mobile Ads, not the ad service: an interstitial that the stand-in's network fills
// at once, and that a user closes as soon as it shows.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool yuklu;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}
		public void LoadAd(AdRequest request) {
			yuklu = true;
		}
		public bool IsLoaded() {
			return yuklu;
		}
		// An interstitial shows once; closing it raises OnAdClosed.
		public void Show() {
			yuklu = false;
			Console.WriteLine("Interstitial ad " + adUnitId + " shows");
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}
		public void Destroy() {
			yuklu = false;
		}
	}
}
