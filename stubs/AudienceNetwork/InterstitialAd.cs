// Stands in for the Audience Network interstitial: prints what it loads and shows; an empty placement
// id fails to load, with the error through the error callback. Loading is immediate.
using System;

namespace AudienceNetwork
{
    public class InterstitialAd
    {
        private readonly string placementId;
        private bool loaded;

        public InterstitialAd(string placementId)
        {
            this.placementId = placementId;
        }

        public FBInterstitialAdBridgeCallback OnLoaded { get; set; }
        public FBInterstitialAdBridgeErrorCallback OnError { get; set; }

        public void LoadAd()
        {
            if (string.IsNullOrEmpty(placementId))
            {
                OnError?.Invoke("no placement id");
                return;
            }
            loaded = true;
            Console.WriteLine("Audience Network: interstitial loaded (placement " + placementId + ")");
            OnLoaded?.Invoke();
        }

        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Console.WriteLine("Audience Network: interstitial shown (placement " + placementId + ")");
        }
    }
}
