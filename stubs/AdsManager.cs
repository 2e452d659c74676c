// Stand-in for the ad services (a plain stand-in, never a network call): prints the ad it would show or hide.
using UnityEngine;

public class AdsManager {
	public static AdsManager Instance = new AdsManager();

	void Ad(string what) { MonoBehaviour.print("ad " + what); }
	public void showBanner() { Ad("banner shown"); }
	public void hideBanner() { Ad("banner hidden"); }
	public void showNativeAds(string size) { Ad(size + " native shown"); }
	public void hideLargeNativeAd() { Ad("large native hidden"); }
	public void ShowInterstitail() { Ad("interstitial shown"); }
	public void showUnityApplovin() { Ad("interstitial shown (unity or applovin)"); }
	public void showUnityApplovinAdmob() { Ad("interstitial shown (unity, applovin or admob)"); }
	public void showUnityHeyzap() { Ad("interstitial shown (unity or heyzap)"); }
	public void showHeyzapUnityApplovin() { Ad("interstitial shown (heyzap, unity or applovin)"); }
	public void showRewardedUnityApplovin() { Ad("rewarded video shown"); }
}
