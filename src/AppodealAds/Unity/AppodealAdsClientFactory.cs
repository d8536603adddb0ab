/*
 * Supplies the ads client; every call builds a new Android client, whatever the platform.
 */
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity
{
    class AppodealAdsClientFactory
    {

        internal static IAppodealAdsClient GetAppodealAdsClient()
        {
            return new AppodealAds.Unity.Android.AndroidAppodealClient();
        }
    }
}
