/*
 * On each enable, sets this object's Image to the drink sprite for the current level band. Below
 * level 31 it loads the Upgrade soda only once SodaUp exceeds 1. From 31 to 70 it loads the
 * Restaurant2 tea, and from 71 to 120 the Restaurant3 tea; otherwise the existing sprite stays.
 */
using UnityEngine;

public class Soda : MonoBehaviour {

		private UnityEngine.UI.Image imageSoda;

		void OnEnable()
		{
			imageSoda = this.gameObject.GetComponent<UnityEngine.UI.Image>();
				//upgrade
				if (GameSetting.SodaUp > 1 && GameSetting.Num_Levels < 31) {
						imageSoda.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Upgrade/Up" + GameSetting.SodaUp + "/soda");
				}

				if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels < 71) {
						imageSoda.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant2/Up" + GameSetting.Soda2Up + "/tea");
				} 

				if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121) {
						imageSoda.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_Soda2Up + "/tea");
				} 
		}
		void Start(){
		}

}
