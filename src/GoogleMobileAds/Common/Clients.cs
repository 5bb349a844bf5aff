/*
 * Contracts for ad clients. A loader takes a request and raises an event on failure or on a loaded
 * custom-template ad. A template client reads its id, text, image bytes and asset names and
 * records clicks and impressions. A global client initializes by app id and sets volume and mute.
 */
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common {
    public interface IAdLoaderClient {
      event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

      event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

      void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }

    public interface ICustomNativeTemplateClient {
      string GetTemplateId();

      byte[] GetImageByteArray(string key);

      List<string> GetAvailableAssetNames();

      string GetText(string key);

      void PerformClick(string assetName);

      void RecordImpression();
    }

    public interface IMobileAdsClient {
      void Initialize(string appId);

      void SetApplicationVolume(float volume);

      void SetApplicationMuted(bool muted);

      void SetiOSAppPauseOnBackground(bool pause);
    }
}
