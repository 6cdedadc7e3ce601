// Stand-in for the Google Mobile Ads platform client (the ad network, not rebuilt): it records each
// ad's unit id and state, and prints a line a call.
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		public static List<AdClient> made = new List<AdClient>();
		public string adUnitId;
		public AdSize size;
		public AdPosition position;
		public bool loaded;
		public int shown;

		public AdClient () { made.Add(this); }

		void say (string what) { Debug.Log("ad " + adUnitId + ": " + what); }

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			size = adSize;
			this.position = position;
			say("banner at " + position);
		}

		public void CreateInterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
			say("interstitial");
		}

		public void LoadAd (AdRequest request) { loaded = true; say("loaded"); }
		public bool IsLoaded () { return loaded; }
		public void ShowBannerView () { shown++; say("shown"); }
		public void HideBannerView () { say("hidden"); }
		public void DestroyBannerView () { say("destroyed"); }

		// An interstitial is used up by showing it.
		public void ShowInterstitial () { loaded = false; shown++; say("shown"); }
		public void DestroyInterstitial () { say("destroyed"); }
	}
}
