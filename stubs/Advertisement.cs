// Stand-in for Unity Ads: no ad network is here, so no ad is ready unless a test sets ready.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool ready;
        public static int shows;

        public static bool IsReady() => ready;
        public static void Show() => shows++;
    }
}
