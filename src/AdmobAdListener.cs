using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdmobAdListener : MonoBehaviour {

	private IInterstitialClient interstitial;
	private INativeExpressAdClient bannerView;

	void Start () {
		RequestInterstitial ();
	}

	public void ShowAdmobAd () {
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
			AdConstants.showAd = false;
			AdConstants.timeWhenLastAdShowed = Time.time;
		} else {
			RequestInterstitial ();
		}
	}

	public void RequestBannerAd () {
		if (bannerView != null) {
			bannerView.DestroyNativeExpressAdView ();
		}
		bannerView = StandInClientFactory.NewBannerClient ();
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.CreateNativeExpressAdView (AdConstants.admobBannerUnitId, new AdSize (320, 80), AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest ());
	}

	public void ShowBannerAd () {
		if (bannerView == null) {
			RequestBannerAd ();
		}
		bannerView.ShowNativeExpressAdView ();
	}

	public void HideBannerAd () {
		if (bannerView == null) {
			RequestBannerAd ();
		}
		bannerView.HideNativeExpressAdView ();
	}

	private void RequestInterstitial () {
		if (interstitial != null) {
			interstitial.DestroyInterstitial ();
		}
		interstitial = StandInClientFactory.NewInterstitialClient ();
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		interstitial.CreateInterstitialAd (AdConstants.admobUnitID);
		interstitial.LoadAd (new AdRequest ());
	}

	private void HandleAdFailedToLoad (object sender, AdFailedToLoadEventArgs args) {
		Debug.Log ("AdMob ad failed to load: " + args.Message);
	}
}
