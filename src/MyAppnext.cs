/*
 * Builds an Appnext interstitial in Start, then loads, orients and shows it in sequence.
 */
using UnityEngine;

using appnext;

public class MyAppnext : MonoBehaviour
{
	void Start ()
	{
		Interstitial intersAd = new Interstitial ("YOUR_APPNEXT_PLACEMENT_ID");
		intersAd.loadAd ();
		// Orientation is set after the load call but before the show call.
		intersAd.setOrientation ("landscape");
		intersAd.showAd ();
	}

}
