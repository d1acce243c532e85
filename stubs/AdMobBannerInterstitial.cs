// Stand-in for the AdMob ad script, an ad service: it shows no ad, it only logs that one would show.
using UnityEngine;

public class AdMobBannerInterstitial : MonoBehaviour {
	public void ShowBanner () {
		Debug.Log ("AdMob: an interstitial would show here.");
	}
}
