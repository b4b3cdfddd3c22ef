// Stand-in for the AdMob plugin: no ad network, only the state the game's calls change, kept so
// that a host can see which native banners are on screen and how many interstitials were shown.
using System.Collections.Generic;

namespace admob
{
    public class Admob
    {
        internal static Admob instance;
        public readonly SortedSet<string> nativeBanners = new SortedSet<string>();
        public int interstitialShows;
        bool interstitialLoaded;

        public static Admob Instance() => instance ??= new Admob();

        public void showNativeBannerRelative(AdSize size, int position, int marginY, string adUnitId, string name) => nativeBanners.Add(name);
        public void removeNativeBanner(string name) => nativeBanners.Remove(name);

        public void loadInterstitial() => interstitialLoaded = true;
        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            if (!interstitialLoaded) return;
            interstitialLoaded = false;
            interstitialShows++;
        }
    }

    public class AdSize
    {
        public AdSize(int width, int height) { }
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 0, TOP_RIGHT = 1, BOTTOM_LEFT = 2, BOTTOM_RIGHT = 3;
    }
}
