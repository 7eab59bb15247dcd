/*
 * Chooses which ads to show when the game changes state, using the slot strings in AdConstants.
 * ChangeState reads AdConstants.currentState and sets showAd. It then walks priority slots 0 to 7,
 * setting adPriorityNumber before it calls the matching per-state method once per slot, so each
 * network acts when its configured slot comes up. Game over can instead start at a rotating slot
 * held in adGlobalPriority. The per-state methods drive the banner through AdmobAdListener and
 * every other ad through AdController.ShowAd, both looked up on the UI-tagged object at each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Every request resolves the UI-tagged object again. FindGameObjectWithTag returns null when no
/// active object has that tag, and the chained GetComponent call then throws, so these methods need
/// that object present with AdController and AdmobAdListener on it.
/// </summary>
public class AdManager : MonoBehaviour
{
	void Awake ()
	{
		// Passing the component keeps its whole GameObject across scene loads, so the manager
		// outlives the scene that created it.
		DontDestroyOnLoad (this);
	}

	void Start ()
	{
		// Starts Hold by its name string. Hold only waits two seconds and then ends, so nothing
		// follows the wait and Start itself returns at once.
		StartCoroutine ("Hold");
	}

	IEnumerator Hold ()
	{
		yield return new WaitForSeconds (2f);
	}

	/// <summary>
	/// The early return still lets the more-games action run when ads were turned off through
	/// AdConstants.disableAds; every other state shows nothing once ADS_KEY is 0.
	/// </summary>
	public void ChangeState ()
	{
            if (AdConstants.currentState != AdConstants.States.OnMoreGames && !AdConstants.shoudDisplayAds()) {
                return;
            }

		// This chain serves OnMoreGames and OnBecomeActive. The second if-chain below always runs
		// too but matches neither of those states, so at most one state branch acts per call.
		if (AdConstants.currentState == AdConstants.States.OnMoreGames)
			{
				AdConstants.showAd = true;
                MoreGames ();
			}
		else if (AdConstants.currentState == AdConstants.States.OnBecomeActive)
		{
			AdConstants.showAd = true;
			// Slots run 0 to 7 in order. A network configured with a negative slot, or with 8 or
			// higher, never matches and so is never shown here.
			for (int i = 0; i < 8; i++)
			{
				// Must be set before each call, because the per-state method takes the slot from
				// this shared field.
				AdConstants.adPriorityNumber = i;
				OnBecomeActiveAd ();
			}
		}
		Debug.Log("current state is. " + AdConstants.currentState);
		if (AdConstants.currentState == AdConstants.States.OnGameOver)
		{
				AdConstants.showAd = true;
				// Rotating order. With adGlobalPriority 3, the two loops walk 3, 4, 5, 6, 7 and
				// then 0, 1, 2, and the start moves to 4 for the next game over, so the slot tried
				// first changes each time.
				if (AdConstants.onGameoverIsGlobalPriorityOn == 1)
				{
					for (int i = AdConstants.adGlobalPriority; i < 8; i++)
					{
						AdConstants.adPriorityNumber = i;
						OnGameoverAd ();
					}
					// This loop covers the slots below the start, so all eight are still visited
					// once each.
					for (int i = 0; i < AdConstants.adGlobalPriority; i++)
					{
						AdConstants.adPriorityNumber = i;
						OnGameoverAd ();
					}
					// The start moves only when rotation is on; after 7 the increment gives 8,
					// which is reset to 0.
					AdConstants.adGlobalPriority++;
					if (AdConstants.adGlobalPriority == 8)
						AdConstants.adGlobalPriority = 0;
				}
				else {
					// Plain order when rotation is off; adGlobalPriority is left untouched.
					for (int i = 0; i < 8; i++)
					{
						AdConstants.adPriorityNumber = i;
						OnGameoverAd ();
					}
				}
		}
		else if (AdConstants.currentState == AdConstants.States.OnHalfSummaryMenu)
		{
				AdConstants.showAd = true;
				// Half-summary, pause, playing and main menu all use the fixed 0 to 7 order; only
				// game over can rotate.
				for (int i = 0; i < 8; i++)
				{
					AdConstants.adPriorityNumber = i;
					OnHalfSummaryMenuAd ();
				}
		}
		else if (AdConstants.currentState == AdConstants.States.OnPause)
		{
				AdConstants.showAd = true;
				for (int i = 0; i < 8; i++)
				{
					AdConstants.adPriorityNumber = i;
					OnPauseAd ();
				}
		}
		else if (AdConstants.currentState == AdConstants.States.OnPlaying)
		{
				AdConstants.showAd = true;
				for (int i = 0; i < 8; i++)
				{
					AdConstants.adPriorityNumber = i;
					OnPlayingAd ();
				}
		}
		else if (AdConstants.currentState == AdConstants.States.OnMainMenu)
		{
				AdConstants.showAd = true;
				for (int i = 0; i < 8; i++)
				{
					AdConstants.adPriorityNumber = i;
					OnMainMenuAd ();
				}
		}
	}

	/// <summary>
	/// Handles one slot. Each configured network whose number equals adPriorityNumber acts, and
	/// networks that share a slot all fire in this method's order: banner first, then ShowAd 1 to
	/// 6. int.Parse throws FormatException on a non-numeric string, which ends the rest of the
	/// pass.
	/// </summary>
	public void OnGameoverAd ()
	{
		Debug.Log (" adprioerty " + AdConstants.adPriorityNumber + " global  " + AdConstants.adGlobalPriority);
		if (! AdConstants.onGameoverBanner.Equals (string.Empty))
		{
			// The banner slot also works as an on/off switch. With "0" the banner is hidden on the
			// first step of the pass; with "2" it is shown when the third step, slot 2, is
			// reached.
			if (int.Parse (AdConstants.onGameoverBanner) == AdConstants.adPriorityNumber)
			{
				if (int.Parse (AdConstants.onGameoverBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else {
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
				}
			}
		}
		if (! AdConstants.onGameoverAdmobVideo.Equals (string.Empty))
		{
			// showAd is read afresh for each network, so anything that clears it during the pass
			// stops the later networks and the later slots.
			if (int.Parse (AdConstants.onGameoverAdmobVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                // ShowAd(1) reaches AdmobAdListener.ShowAdmobAd on the UI-tagged object.
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
			}
		}
		if (! AdConstants.onGameoverAdColonyVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onGameoverAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
			}
		}
		if (! AdConstants.onGameoverUnityVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onGameoverUnityVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               // ShowAd(3) calls UnityAdListener.ShowUnityVideoAd on the same UI object.
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
			}
		}
		if (! AdConstants.onGameoverVungleVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onGameoverVungleVideo) == AdConstants.adPriorityNumber&& AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
			}
		}
		if (! AdConstants.onGameoverFacebookAd.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onGameoverFacebookAd) == AdConstants.adPriorityNumber&& AdConstants.showAd)
			{
                // ShowAd(5) calls FacebookAdListener.ShowInterstitial.
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
			}
		}
		if (! AdConstants.onGameoverApplovinVideo.Equals (string.Empty))
		{
			// Checked last, so on a shared slot it acts after all the others.
			if (int.Parse (AdConstants.onGameoverApplovinVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
			}
		}
	}
	/// <summary>
	/// Same slot matching as OnGameoverAd, against the onPlaying strings. The log line records each
	/// slot and the showAd flag as the pass walks.
	/// </summary>
	public void OnPlayingAd ()
	{
		 Debug.Log (" enter . priority number " + AdConstants.adPriorityNumber  + " show ad " + AdConstants.showAd);
		// An empty banner string leaves the banner as it was for this state.
		if (! AdConstants.onPlayingBanner.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPlayingBanner) == AdConstants.adPriorityNumber)
			{
				if (int.Parse (AdConstants.onPlayingBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else {
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
				}
			}
		}
		if (! AdConstants.onPlayingAdmobVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPlayingAdmobVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
			}
		}
		if (! AdConstants.onPlayingAdColonyVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPlayingAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
			}
		}
		if (! AdConstants.onPlayingUnityVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPlayingUnityVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
			}
		}
		if (! AdConstants.onPlayingVungleVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPlayingVungleVideo) == AdConstants.adPriorityNumber&& AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
			}
		}
		if (! AdConstants.onPlayingFacebookAd.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPlayingFacebookAd) == AdConstants.adPriorityNumber&& AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
			}
		}
		if (! AdConstants.onPlayingApplovinVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPlayingApplovinVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
			}
		}
	}

	/// <summary>
	/// Same slot matching against the onMainMenu strings, called once per slot by ChangeState.
	/// </summary>
	public void OnMainMenuAd ()
	{
		if (! AdConstants.onMainMenuBanner.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onMainMenuBanner) == AdConstants.adPriorityNumber)
			{
				if (int.Parse (AdConstants.onMainMenuBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else {
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
				}
			}
		}
		if (! AdConstants.onMainMenuAdmobVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onMainMenuAdmobVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
			}
		}
		if (! AdConstants.onMainMenuAdColonyVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onMainMenuAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
			}
		}
		if (! AdConstants.onMainMenuUnityVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onMainMenuUnityVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
			}
		}
		if (! AdConstants.onMainMenuVungleVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onMainMenuVungleVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
			}
		}
		if (! AdConstants.onMainMenuFacebookAd.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onMainMenuFacebookAd) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
            }
		}
		if (! AdConstants.onMainMenuApplovinVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onMainMenuApplovinVideo) == AdConstants.adPriorityNumber  && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
			}
		}
	}

	/// <summary>
	/// Same slot matching against the onBecomeActive strings. ChangeState runs it for slots 0 to 7
	/// before its second if-chain, which adds nothing for this state.
	/// </summary>
	public void OnBecomeActiveAd ()
	{
		if (! AdConstants.onBecomeActiveBanner.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onBecomeActiveBanner) == AdConstants.adPriorityNumber)
			{
				if (int.Parse (AdConstants.onBecomeActiveBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else {
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
				}
			}
		}
		if (! AdConstants.onBecomeActiveAdmobVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onBecomeActiveAdmobVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
			}
		}
		if (! AdConstants.onBecomeActiveAdColonyVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onBecomeActiveAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
			}
		}
		if (! AdConstants.onBecomeActiveUnityVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onBecomeActiveUnityVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
			}
		}
		if (! AdConstants.onBecomeActiveVungleVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onBecomeActiveVungleVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
			}
		}
		if (! AdConstants.onBecomeActiveFacebookAd.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onBecomeActiveFacebookAd) == AdConstants.adPriorityNumber&& AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
			}
		}
		if (! AdConstants.onBecomeActiveApplovinVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onBecomeActiveApplovinVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
			}
		}
	}

	/// <summary>
	/// Same slot matching against the onPause strings, with the banner checked first and ShowAd 1
	/// to 6 after.
	/// </summary>
	public void OnPauseAd ()
	{
		if (! AdConstants.onPauseBanner.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPauseBanner) == AdConstants.adPriorityNumber)
			{
				if (int.Parse (AdConstants.onPauseBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else {
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
				}
			}
		}
		if (! AdConstants.onPauseAdmobVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPauseAdmobVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
			}
		}
		if (! AdConstants.onPauseAdColonyVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPauseAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
			}
		}
		if (! AdConstants.onPauseUnityVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPauseUnityVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
			}
		}
		if (! AdConstants.onPauseVungleVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPauseVungleVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
			}
		}
		if (! AdConstants.onPauseFacebookAd.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPauseFacebookAd) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
            }
		}
		if (! AdConstants.onPauseApplovinVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onPauseApplovinVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
			}
		}
	}

	/// <summary>
	/// Same slot matching against the onHalfSummaryMenu strings; several networks on one slot all
	/// fire in the listed order.
	/// </summary>
	public void OnHalfSummaryMenuAd ()
	{
		if (!AdConstants.onHalfSummaryMenuBanner.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onHalfSummaryMenuBanner) == AdConstants.adPriorityNumber)
			{
				if (int.Parse (AdConstants.onHalfSummaryMenuBanner) == 0)
				{
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
				}
				else {
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
				}
			}
		}
		if (!AdConstants.onHalfSummaryMenuAdmobVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onHalfSummaryMenuAdmobVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(1);
			}
		}
		if (!AdConstants.onHalfSummaryMenuAdColonyVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onHalfSummaryMenuAdColonyVideo) == AdConstants.adPriorityNumber  && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(2);
			}
		}
		if (!AdConstants.onHalfSummaryMenuUnityVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onHalfSummaryMenuUnityVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(3);
			}
		}
		if (! AdConstants.onHalfSummaryMenuVungleVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onHalfSummaryMenuVungleVideo) == AdConstants.adPriorityNumber  && AdConstants.showAd)
			{
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(4);
			}
		}
		if (! AdConstants.onHalfSummaryMenuFacebookAd.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onHalfSummaryMenuFacebookAd) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(5);
			}
		}
		if (! AdConstants.onHalfSummaryMenuApplovinVideo.Equals (string.Empty))
		{
			if (int.Parse (AdConstants.onHalfSummaryMenuApplovinVideo) == AdConstants.adPriorityNumber && AdConstants.showAd)
			{
               GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowAd(6);
			}
		}
	}



	/// <summary>
	/// Hands off to AdController.ShowMoreGames, which opens a link or shows an AdMob ad depending
	/// on moreGamesPreferenceItem and stamps timeWhenLastAdShowed. The showAd flag set before this
	/// call is not read there.
	/// </summary>
	public void MoreGames ()
	{
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowMoreGames();
	}
}
