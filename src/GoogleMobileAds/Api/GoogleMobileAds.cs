/*
 * Enums used by the ad API: purchase outcomes, banner screen positions, user gender and native ad
 * kinds.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public enum PurchaseResolutionType
	{
		Failure,
		Success,
		Cancelled,
		InvalidProduct
	}

	public enum AdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	public enum Gender
	{
		Unknown,
		Male,
		Female
	}

	public enum NativeAdType
	{
		CustomTemplate = 0
	}
}
