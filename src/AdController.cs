using System;

using UnityEngine;
using UnityEngine.UI;

using System.Xml.Serialization;

#if UNITY_ANALYTICS
using UnityEngine.Analytics;
#endif

public class AdController : MonoBehaviour
{
  public GameObject HUD;
	private int try3Times = 0;
	private bool isShowCrossPromoAd = false;


    void Start()
    {
        DontDestroyOnLoad(this);

    }

    public void OnGUIdd()
    {
      GUIStyle style = new GUIStyle();
      Rect rect = new Rect(0, 0, Screen.width, Screen.height);
      style.alignment = TextAnchor.LowerRight;
      style.fontSize = (int)(Screen.height * 0.06);
      style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
      string text = string.Format("{0:0.} fps", string.Empty);
      GUI.Label(rect, text, style);
      GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
      float buttonWidth = 0.35f * Screen.width;
      float buttonHeight = 0.15f * Screen.height;
      float leftColumnX = 0.1f * Screen.width;
      float rightColumnX = 0.55f * Screen.width;

      {
      	Rect rect4 = new Rect(leftColumnX, 0.05f * Screen.height, buttonWidth, buttonHeight);
      	if (GUI.Button(rect4, "show facebook inteat"))
      	{
      	  ShowAd(5);
      	}
      }
      {
      	Rect rect2 = new Rect(leftColumnX, 0.225f * Screen.height, buttonWidth, buttonHeight);
      	if (GUI.Button(rect2, "show unity ad"))
      	{
      	  ShowAd(3);
      	}
      }
      {
      	Rect rect3 = new Rect(leftColumnX, 0.4f * Screen.height, buttonWidth, buttonHeight);
      	if (GUI.Button(rect3, "show adcolnoy ad"))
      	{
          	     	  ShowAd(2);
      	}
      }
      {
      	Rect rect1 = new Rect(leftColumnX, 0.575f * Screen.height, buttonWidth, buttonHeight);
      	if (GUI.Button(rect1, "show admob ad"))
      	{
      	  ShowAd(1);
      	}
      }
      {
      	Rect rect1 = new Rect(leftColumnX, 0.75f * Screen.height, buttonWidth, buttonHeight);
      	if (GUI.Button(rect1, "Show applovin Ad"))
      	{
      	  ShowAd(6);
      	}
      }
			{
				Rect rr = new Rect(rightColumnX, 0.05f * Screen.height, buttonWidth, buttonHeight);
				if (GUI.Button(rr, "Show Unity rewarded")) {
						DecideRewardedVideoAd (2);
				}
			}
			{
				Rect rr = new Rect(rightColumnX, 0.225f * Screen.height, buttonWidth, buttonHeight);
				if (GUI.Button(rr, "show vungle  ad ")) {
					ShowAd(4);
				}
			}
        {
      	Rect rr = new Rect(rightColumnX, 0.4f*Screen.height, buttonWidth, buttonHeight);
      	if (GUI.Button(rr, "Total coins now  "+AdConstants.testCoins))
      	{
      	}
      }
      {
      	Rect rr = new Rect(rightColumnX, 0.575f*Screen.height, buttonWidth, buttonHeight);
      	if (GUI.Button(rr, "isrewarded"+AdConstants.isRewardedAd))
      	{
      	}
      }
	  {
      	Rect rr = new Rect(rightColumnX, 0.925f*Screen.height, buttonWidth , .05f*Screen.height);
		  GUI.Label(rr,string.Empty);
      }

    }

    public void ShowMoreGames()
    {
    	if (AdConstants.moreGamesPreferenceItem == 1)
    	{
			Application.OpenURL(AdConstants.developerAccountLink);
    	}
    	else if (AdConstants.moreGamesPreferenceItem == 2)
    	{
    		Application.OpenURL(AdConstants.promotedGameLink);
    	}
    	else if (AdConstants.moreGamesPreferenceItem == 3)
    	{
    		ShowAd(1);
    	}
    	AdConstants.timeWhenLastAdShowed = Time.time;


		}
    public void ShowAd(int num)
    {
         switch (num)
          {
            case 1:
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowAdmobAd();
            break;
          case 2:
            break;
          case 3:
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdListener>().ShowUnityVideoAd();
            break;
            case 4:
            break;
            case 5:
            GameObject.FindGameObjectWithTag("UI").GetComponent<FacebookAdListener>().ShowInterstitial();
            break;
          case 6:
            break;
          default:
            break;
          }
    }

    public void DecideRewardedVideoAd(int num)
    {
        AdConstants.isRewardedAd = true;
         switch (num)
          {
            case 1:
            break;
          case 2:
          GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdListener>().ShowUnityRewardedVideoAd();
            break;
            case 3:
            break;
        }
    }

    public void ShowRewardedVideo()
    {
        string[] prefRankArray = AdConstants.rewardVideoPref.Split('+');
         AdConstants.sawRewardedAd = false;
         AdConstants.showAd = true;
            AdConstants.isRewardedAd = true;
        for (int i = 0; AdConstants.showAd && i < prefRankArray.Length; i++)
        {
          Debug.Log("cvcc "+i);
          if (!prefRankArray[i].Equals(string.Empty))
            DecideRewardedVideoAd(int.Parse(prefRankArray[i]));
        }
        if (AdConstants.isRewardedAd)
            AdConstants.isRewardedAd = false;
    }

   public void GaveReward()
   {
       if (AdConstants.sawRewardedAd)
       {
           AdConstants.sawRewardedAd = false;
           AdConstants.testCoins += 10;
       }
   }

	public void RequestBannerAd() {
		GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().RequestBannerAd();
	}
   public void ShowBannerAd() {
	   GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().ShowBannerAd();
   }

   public void HideBannerAd() {
	   Debug.Log("assssdd");
	   GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobAdListener>().HideBannerAd();
   }

}
