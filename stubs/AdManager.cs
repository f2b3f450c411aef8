// Plain stand-in for the ad service: shows no ads, prints what it would show.
using System;

public static class AdManager
{
	public static void ShowInterstial(bool moreApps) { Console.WriteLine("Ad: interstitial" + (moreApps ? ", more games" : "")); }

	public static void ShowMoreApps() { Console.WriteLine("Ad: more apps"); }

	/// <summary>The video counts as watched at once, and onFinished is called.</summary>
	public static void ShowRewardedVideo(Action onFinished)
	{
		Console.WriteLine("Ad: rewarded video watched");
		onFinished();
	}
}
