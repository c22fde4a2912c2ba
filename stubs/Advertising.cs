// Plain stand-in of the ad service: it shows no ad, prints what it would show and keeps the
// banner's state.
using UnityEngine;

public static class Advertising {
	public static bool bannerVisible;

	public static void ShowInterstitial(int id){
		Debug.Log("ad: interstitial " + id);
	}

	public static void SetBannerVisible(bool visible){
		bannerVisible = visible;
		Debug.Log("ad: banner " + (visible ? "shown" : "hidden"));
	}
}
