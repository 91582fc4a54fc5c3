// Stand-in for the AdMob ad service: there is no ad network; an interstitial request is printed.
using UnityEngine;

public class AdMobManager {
	public static AdMobManager _AdMobInstance = new AdMobManager ();

	public void showInterstitial () {
		MonoBehaviour.print ("interstitial requested");
	}
}
