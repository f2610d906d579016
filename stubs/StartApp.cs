// Stand-in for the StartApp ad SDK, which is not rebuilt here: it shows no ad; it only keeps
// whether an ad is ready and counts the ads shown.
namespace StartApp
{
    public static class StartAppWrapper
    {
        public static bool adReady;
        public static int adsShown;

        public static void loadAd() => adReady = true;

        public static void showAd()
        {
            if (adReady)
            {
                adReady = false;
                adsShown++;
            }
        }

        // The SDK takes the back key when it has an ad to show.
        public static bool onBackPressed(string gameObjectName)
        {
            if (!adReady)
            {
                return false;
            }
            showAd();
            return true;
        }
    }
}
