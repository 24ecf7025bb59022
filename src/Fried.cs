/*
 * Swaps this object's UI Image sprite once, at Start, for an upgrade-tier sprite chosen by the
 * current level band.
 */
using UnityEngine;

public class Fried : MonoBehaviour {

		public int index;

		void OnEnable()
		{
		
		
				
		}
		void Start()
		{

			// Bands: below 31 loads Upgrade/Up{FriedUp}/fried, 31 to 70 the Restaurant2 nacho, 71
			// to 120 the Restaurant3 nacho, and at 121 or more the scene's sprite stays; e.g.
			// level 50 with NachoUp 2 loads Restaurant2/Up2/nacho.
			if (GameSetting.Num_Levels < 31) {
					//upgrade
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Upgrade/Up" + GameSetting.FriedUp + "/fried");
			} else if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels < 71) {
					//upgrade
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant2/Up" + GameSetting.NachoUp + "/nacho");
			} else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121) {
					//upgrade
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_NachoUp + "/nacho");
			}
		
		}

}
