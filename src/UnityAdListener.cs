using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdListener : MonoBehaviour {

	public void ShowUnityVideoAd () {
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResult;
		Advertisement.Show (AdConstants.unityVideoZone, options);
	}

	public void ShowUnityRewardedVideoAd () {
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleRewardedShowResult;
		Advertisement.Show (AdConstants.unityRewardedZone, options);
	}

	private void HandleShowResult (ShowResult result) {
		if (result == ShowResult.Failed) {
			Debug.Log ("Unity video ad failed to show");
			return;
		}
		AdConstants.showAd = false;
		AdConstants.timeWhenLastAdShowed = Time.time;
	}

	private void HandleRewardedShowResult (ShowResult result) {
		HandleShowResult (result);
		if (result == ShowResult.Finished) {
			AdConstants.sawRewardedAd = true;
			GetComponent<AdController> ().GaveReward ();
		}
	}
}
