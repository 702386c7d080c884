// Stand-in for the Chartboost SDK: no ad service is reached, showing prints that an ad was shown.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost interstitial shown");
		}
	}
}
