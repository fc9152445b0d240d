// Stand-in for Google Mobile Ads, an ad service that can't be reached here: an ad loads at once,
// and each showing is counted.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        /// <summary>Test devices only matter to the real service, so the builder keeps none.</summary>
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        /// <summary>The unit ids of the ads shown, in order.</summary>
        public static readonly List<string> shown = new List<string>();
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;

        /// <summary>Shows a loaded ad; it must load again before the next showing.</summary>
        public void Show()
        {
            if (!loaded) return;
            shown.Add(adUnitId);
            loaded = false;
        }
    }
}
