// Stand-in for the Unity Ads SDK: no ad service is reached, showing prints that an ad was shown.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Console.WriteLine("Unity ad shown");
		}
	}
}
