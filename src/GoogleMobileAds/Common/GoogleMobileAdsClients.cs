/*
 * Declares the client interfaces that ad wrappers implement: a native ad loader, the custom
 * template ad it produces, interstitials and native express views. The clients report results
 * through EventHandler events rather than return values, and every failure event carries
 * AdFailedToLoadEventArgs. The loader raises OnCustomNativeTemplateAdLoaded with
 * CustomNativeEventArgs. The template client exposes assets by key as text or image bytes, and it
 * can record impressions and clicks. The interstitial and native express clients share the same
 * five lifecycle events.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        void LoadAd(AdRequest request);
    }

    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }

    public interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
    }

    public interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;
        /// <summary>
        /// The view is placed either at a named AdPosition or, in the overload below, at integer x
        /// and y coordinates.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);
        void LoadAd(AdRequest request);
        void ShowNativeExpressAdView();
        void HideNativeExpressAdView();
        void DestroyNativeExpressAdView();
    }
}
