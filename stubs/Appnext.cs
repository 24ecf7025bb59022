// Stand-in for the appnext ad SDK: no ad service here. It keeps what it was asked and logs it.
using UnityEngine;

namespace appnext
{
	public class Interstitial
	{
		public string placementId, orientation;

		public Interstitial (string placementId)
		{
			this.placementId = placementId;
		}

		public void loadAd ()
		{
			Debug.Log ("appnext: loadAd " + placementId);
		}

		public void setOrientation (string orientation)
		{
			this.orientation = orientation;
		}

		public void showAd ()
		{
			Debug.Log ("appnext: showAd " + placementId + " in " + orientation);
		}
	}
}
