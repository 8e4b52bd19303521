// Stand-in for the ad services: each call prints what it is asked to do and shows nothing.
using System;

public class AdsManager {
	public static AdsManager Instance = new AdsManager ();
	public void HideBanner() => Console.WriteLine ("Ad: HideBanner");
	public void Nativealargedestroy() => Console.WriteLine ("Ad: Nativealargedestroy");
	public void ShowBannerAtBottom() => Console.WriteLine ("Ad: ShowBannerAtBottom");
	public void ShowInterstitial() => Console.WriteLine ("Ad: ShowInterstitial");
}
public class RewardedVideo_Admob {
	public static RewardedVideo_Admob instance = new RewardedVideo_Admob ();
	public void Reward_Video_Show(int reward) => Console.WriteLine ("Ad: Reward_Video_Show " + reward);
}
