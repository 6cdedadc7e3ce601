using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AdsController : MonoBehaviour {

    public InterstitialAd _interstitialAd;
    public BannerView _bannerView;



	// Use this for initialization
	void Start () {
       
        // RequestBanner must run first, because it creates _bannerView.
        RequestBanner();
        _bannerView.Show();
        RequestInterstitial();
       
    }
    
	
	// Update is called once per frame
	void Update () {
	
	}

    private void RequestBanner()
    {
        string BannerAddUnitId = "YOUR_BANNER_AD_UNIT_ID";


        // SmartBanner spans the screen width.
        _bannerView = new BannerView(BannerAddUnitId, AdSize.SmartBanner, AdPosition.Top);

        AdRequest request = new AdRequest.Builder().Build();

        _bannerView.LoadAd(request);
    }

    private void RequestInterstitial()
    {
        string InterstitialUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        _interstitialAd = new InterstitialAd(InterstitialUnitId);

        AdRequest request = new AdRequest.Builder().Build();

        _interstitialAd.LoadAd(request);
    }

    public void ShowInterstitialAd()
    {
        _bannerView.Show();
        // An interstitial shows only once, so after showing it is destroyed and a fresh one is
        // requested. If none is loaded yet, nothing is shown, destroyed or requested.
        if (_interstitialAd.IsLoaded())
        {
            _interstitialAd.Show();
            _interstitialAd.Destroy();
            RequestInterstitial();
        }
    }
}
