using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// Plain class, not a MonoBehaviour, like GameManager: the one static instance serves every scene.
/// Creating it loads the first AdMob interstitial, so the loading screen has one to show.
/// </summary>
public class ShowAds
{
	private static ShowAds instance;
	private InterstitialAd interstitial;

	private ShowAds()
	{
		InitializeAdmobInterstitial();
	}

	public static ShowAds Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new ShowAds();
			}

			return instance;
		}
	}

	/// <summary>
	/// Loads a fresh interstitial for the next ShowAdmobInterstitial.
	/// </summary>
	public void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd("interstitial");
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowAdmobInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}

	public void ShowUnityAd()
	{
		Advertisement.Show();
	}

	public void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}
}
