// Stands in for the Google Mobile Ads API types that GoogleMobileAds.Common's client interfaces
// (src/GoogleMobileAds/Common/GoogleMobileAdsClients.cs) name: only what the AdMob listener and the
// stand-in client use.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    public enum AdPosition
    {
        Top = 0,
        Bottom = 1
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
