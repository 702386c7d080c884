// Stand-in for the Google Mobile Ads (AdMob) SDK's interstitial ad and ad request. No ad
// service is reached: loading marks the ad ready and showing prints that it was shown.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class InterstitialAd
	{
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (loaded)
			{
				loaded = false;
				Console.WriteLine("AdMob interstitial shown");
			}
		}
	}
}
