// Stand-in for the rest of the Appodeal ad plug-in (its other files are in src/AppodealAds): the
// calls the game makes, each handed on to the client from AppodealAdsClientFactory. See the README.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
	public class Appodeal
	{
		public const int INTERSTITIAL = 1;
		public const int REWARDED_VIDEO = 128;

		private static IAppodealAdsClient client;

		private static IAppodealAdsClient getInstance()
		{
			if (client == null)
			{
				client = AppodealAdsClientFactory.GetAppodealAdsClient();
			}
			return client;
		}

		public static void initialize(string appKey, int adTypes)
		{
			getInstance().initialize(appKey, adTypes);
		}

		public static bool isLoaded(int adTypes)
		{
			return getInstance().isLoaded(adTypes);
		}

		public static bool show(int adTypes)
		{
			return getInstance().show(adTypes);
		}

		public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
		{
			getInstance().setRewardedVideoCallbacks(listener);
		}

		public static void disableLocationPermissionCheck()
		{
			getInstance().disableLocationPermissionCheck();
		}
	}
}

namespace AppodealAds.Unity.Common
{
	/// <summary>
	/// The calls Appodeal hands on to the platform's client.
	/// </summary>
	public interface IAppodealAdsClient
	{
		void initialize(string appKey, int adTypes);
		bool isLoaded(int adTypes);
		bool show(int adTypes);
		void setRewardedVideoCallbacks(IRewardedVideoAdListener listener);
		void disableLocationPermissionCheck();
	}

	/// <summary>
	/// Appodeal rewarded-video callbacks; an implementer must supply all five, even when left empty.
	/// </summary>
	public interface IRewardedVideoAdListener
	{
		void onRewardedVideoLoaded();
		void onRewardedVideoFailedToLoad();
		void onRewardedVideoShown();
		void onRewardedVideoFinished(int amount, string name);
		void onRewardedVideoClosed();
	}
}
