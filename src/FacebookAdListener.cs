using UnityEngine;
using AudienceNetwork;

public class FacebookAdListener : MonoBehaviour {

	private InterstitialAd interstitialAd;

	public void ShowInterstitial () {
		interstitialAd = new InterstitialAd (AdConstants.facebookInterstitalID);
		interstitialAd.OnLoaded = HandleLoaded;
		interstitialAd.OnError = HandleError;
		interstitialAd.LoadAd ();
	}

	private void HandleLoaded () {
		interstitialAd.Show ();
		AdConstants.showAd = false;
		AdConstants.timeWhenLastAdShowed = Time.time;
	}

	private void HandleError (string error) {
		Debug.Log ("Facebook interstitial failed to load: " + error);
	}
}
