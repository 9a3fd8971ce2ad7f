/*
 * Stand-in for the part of the mobile ad SDK that is not in the repository (not the SDK): a plain
 * ad service with no network. Loading serves a blank placeholder ad and raises AdLoaded on the next
 * frame, logging the request that it got; showing and hiding log what shows and hides.
 */
namespace GoogleMobileAds.Api
{
    using System;
    using System.Collections.Generic;
    using GoogleMobileAds.Common;
    using UnityEngine;

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("smart banner");

        private string name;

        private AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        private List<string> testDevices = new List<string>();
        private List<string> keywords = new List<string>();
        private Gender gender = Gender.Unknown;
        private bool? childDirected;
        private Dictionary<string, string> extras = new Dictionary<string, string>();

        public override string ToString()
        {
            return "test devices [" + string.Join(", ", testDevices) + "], keywords [" + string.Join(", ", keywords) +
                "], gender " + gender + ", child-directed " + (childDirected.HasValue ? childDirected.ToString() : "untagged") +
                ", extras [" + string.Join(", ", extras) + "]";
        }

        public class Builder
        {
            private AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                request.testDevices.Add(deviceId);
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                request.keywords.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                request.gender = gender;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                request.childDirected = tagForChildDirectedTreatment;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                request.extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }

    /// <summary>
    /// The ad lifecycle events, raised through IAdListener.
    /// </summary>
    public abstract class AdEvents : IAdListener
    {
        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public void FireAdLoaded()
        {
            if (AdLoaded != null)
                AdLoaded(this, EventArgs.Empty);
        }

        public void FireAdFailedToLoad(string message)
        {
            if (AdFailedToLoad != null)
                AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
        }

        public void FireAdOpened()
        {
            if (AdOpened != null)
                AdOpened(this, EventArgs.Empty);
        }

        public void FireAdClosing()
        {
            if (AdClosing != null)
                AdClosing(this, EventArgs.Empty);
        }

        public void FireAdClosed()
        {
            if (AdClosed != null)
                AdClosed(this, EventArgs.Empty);
        }

        public void FireAdLeftApplication()
        {
            if (AdLeftApplication != null)
                AdLeftApplication(this, EventArgs.Empty);
        }
    }

    public class BannerView : AdEvents
    {
        private IGoogleMobileAdsBannerClient client;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new BlankBannerClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }
    }

    /// <summary>
    /// A fullscreen ad; it shows only once it has loaded, once a load, and opens as it shows.
    /// </summary>
    public class InterstitialAd : AdEvents
    {
        private string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// Loading makes no network request and never fails: the flag and AdLoaded follow on the
        /// next engine frame. The SDK fetches an ad over the network and can raise AdFailedToLoad
        /// instead.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Debug.Log("Interstitial " + adUnitId + " loads a blank placeholder ad for the request: " + request);
            Engine.nextFrame.Add(() =>
            {
                loaded = true;
                FireAdLoaded();
            });
        }

        /// <summary>
        /// Showing raises only AdOpened, and no dismissal follows. The SDK also raises AdClosing
        /// and AdClosed once the user closes the ad.
        /// </summary>
        public void Show()
        {
            if (!loaded)
            {
                Debug.Log("Interstitial " + adUnitId + " is not loaded yet.");
                return;
            }
            Debug.Log("Interstitial " + adUnitId + " shows a blank placeholder ad fullscreen.");
            loaded = false;
            FireAdOpened();
        }
    }
}

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using UnityEngine;

    /// <summary>
    /// A banner client with no network: it creates, loads, shows, hides and destroys a blank banner.
    /// </summary>
    internal class BlankBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;
        private string banner;

        public BlankBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            banner = "Banner " + adUnitId + " (" + adSize + ", " + position + ")";
            Debug.Log(banner + " created.");
        }

        /// <summary>
        /// As with the interstitial, this load always succeeds on the next frame, with no network
        /// request.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Debug.Log(banner + " loads a blank placeholder ad for the request: " + request);
            Engine.nextFrame.Add(listener.FireAdLoaded);
        }

        /// <summary>
        /// Showing and hiding only log, and no banner is ever drawn, unlike the SDK, which displays
        /// the banner over the game at its position.
        /// </summary>
        public void ShowBannerView()
        {
            Debug.Log(banner + " shows.");
        }

        public void HideBannerView()
        {
            Debug.Log(banner + " hides.");
        }

        public void DestroyBannerView()
        {
            Debug.Log(banner + " destroyed.");
        }
    }
}
