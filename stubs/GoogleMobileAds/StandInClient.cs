// Stands in for the AdMob platform client (the native part behind GoogleMobileAds.Common's
// IInterstitialClient and INativeExpressAdClient): prints what it loads, shows and hides; an empty
// unit id fails to load, with the error through OnAdFailedToLoad. Loading is immediate.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    public class StandInClient : IInterstitialClient, INativeExpressAdClient
    {
        private string kind;
        private string unitId;
        private string place = string.Empty;
        private bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Nothing is opened, closed or clicked here.
        public event EventHandler<EventArgs> OnAdOpening { add { } remove { } }
        public event EventHandler<EventArgs> OnAdClosed { add { } remove { } }
        public event EventHandler<EventArgs> OnAdLeavingApplication { add { } remove { } }

        public void CreateInterstitialAd(string adUnitId)
        {
            kind = "interstitial";
            unitId = adUnitId;
        }

        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position)
        {
            CreateNativeExpressAdView(adUnitId, adSize, position.ToString().ToLowerInvariant());
        }

        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y)
        {
            CreateNativeExpressAdView(adUnitId, adSize, "(" + x + ", " + y + ")");
        }

        private void CreateNativeExpressAdView(string adUnitId, AdSize adSize, string where)
        {
            kind = "banner";
            unitId = adUnitId;
            place = ", " + adSize.Width + "x" + adSize.Height + " at " + where;
        }

        public void LoadAd(AdRequest request)
        {
            if (string.IsNullOrEmpty(unitId))
            {
                loaded = false;
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
                return;
            }
            loaded = true;
            Console.WriteLine("AdMob: " + kind + " loaded (unit " + unitId + place + ")");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            if (!loaded)
                return;
            loaded = false; // an interstitial is shown once
            Console.WriteLine("AdMob: interstitial shown (unit " + unitId + ")");
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }

        public void ShowNativeExpressAdView()
        {
            if (loaded)
                Console.WriteLine("AdMob: banner shown (unit " + unitId + place + ")");
        }

        public void HideNativeExpressAdView()
        {
            if (loaded)
                Console.WriteLine("AdMob: banner hidden (unit " + unitId + ")");
        }

        public void DestroyNativeExpressAdView()
        {
            loaded = false;
        }
    }
}
