// Stand-ins for the ad SDKs (Chartboost, Google Mobile Ads) and the game's ad glue classes that sit
// beside them. No ad is ever shown: each call prints one line.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ();
		public override string ToString () => "Default";
	}

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location) => Console.WriteLine ("Ad: Chartboost cacheInterstitial " + location);
		public static void showInterstitial (CBLocation location) => Console.WriteLine ("Ad: Chartboost showInterstitial " + location);
	}
}

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize (string appId) => Console.WriteLine ("Ad: MobileAds Initialize " + appId);
	}
}

public static class GoogleMobileAdsDemoScript
{
	public static void RequestBanner () => Console.WriteLine ("Ad: RequestBanner");
	public static void RequestInterstitial () => Console.WriteLine ("Ad: RequestInterstitial");
	public static void ShowInterstitial () => Console.WriteLine ("Ad: ShowInterstitial");
}

public static class AdNetworkID_Android
{
	public static string appId = "stand-in-app-id";
}

public static class AdNetwork
{
	public static void moreAppsLink () => Application.OpenURL ("market://search?q=pub:stand-in-publisher");
	public static void SendFeedbackMail () => Application.OpenURL ("mailto:feedback@example.com?subject=Feedback");
}
