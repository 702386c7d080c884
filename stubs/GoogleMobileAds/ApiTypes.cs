// Stand-in for the Google Mobile Ads SDK's types that the client interfaces name; empty.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
