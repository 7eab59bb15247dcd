// Stands in for the choice of AdMob platform client: hands out the stand-in client for each ad.
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    public static class StandInClientFactory
    {
        public static IInterstitialClient NewInterstitialClient()
        {
            return new StandInClient();
        }

        public static INativeExpressAdClient NewBannerClient()
        {
            return new StandInClient();
        }
    }
}
