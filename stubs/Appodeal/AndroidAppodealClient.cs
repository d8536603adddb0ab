// Stand-in for the ad network behind Appodeal's Android client: no real ads. The ad types given to
// initialize are loaded; show prints the ad, runs the rewarded-video callbacks and loads the next ad
// of that type. Nothing is loaded before initialize, nor while the device has no network. See the
// README.
using System;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Android
{
	public class AndroidAppodealClient : IAppodealAdsClient
	{
		private int loaded;
		private IRewardedVideoAdListener listener;

		public void initialize(string appKey, int adTypes)
		{
			Console.WriteLine("[ads initialized]");
			load(adTypes);
		}

		private void load(int adTypes)
		{
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				if ((adTypes & Appodeal.REWARDED_VIDEO) != 0 && listener != null)
				{
					listener.onRewardedVideoFailedToLoad();
				}
				return;
			}
			loaded |= adTypes;
			if ((adTypes & Appodeal.REWARDED_VIDEO) != 0 && listener != null)
			{
				listener.onRewardedVideoLoaded();
			}
		}

		public bool isLoaded(int adTypes)
		{
			return (loaded & adTypes) != 0;
		}

		public bool show(int adTypes)
		{
			int type = (loaded & adTypes & Appodeal.INTERSTITIAL) != 0 ? Appodeal.INTERSTITIAL : loaded & adTypes & Appodeal.REWARDED_VIDEO;
			if (type == 0)
			{
				return false;
			}
			loaded &= ~type;
			Console.WriteLine(type == Appodeal.INTERSTITIAL ? "[ad: interstitial shown]" : "[ad: rewarded video shown]");
			if (type == Appodeal.REWARDED_VIDEO && listener != null)
			{
				listener.onRewardedVideoShown();
				listener.onRewardedVideoFinished(1, "reward");
				listener.onRewardedVideoClosed();
			}
			load(type);
			return true;
		}

		public void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
		{
			this.listener = listener;
		}

		public void disableLocationPermissionCheck()
		{
		}
	}
}
