/*
 * Gives a food icon the sprite for its idFood and the current level band, then flies it to _target
 * in half a second with a small hop, and destroys it on arrival. OnEnable picks the sprite. Start
 * wraps the object in a new "Parent" object, so the wrapper can slide in world space while the
 * child bobs along its local y. iTween calls onComplete on this object when the wrapper's move
 * ends, and onComplete removes both objects.
 */
using UnityEngine;

public class MoveOrder : MonoBehaviour
{
		/// <summary>
		/// Destination of the flight; Start reads only its world position, once.
		/// </summary>
		public Transform _target;
		/// <summary>
		/// Ids 1 to 13 load sprites from the first two restaurant folders, depending on level; ids
		/// above 10000 always load from Restaurant3.
		/// </summary>
		public int idFood;

		void OnEnable ()
		{
			switch (idFood){
				case 1:case 2: case 3: case 4: case 5:

				if (GameSetting.Num_Levels < 31) {
					// Burger sprites are numbered one above idFood, e.g. idFood 3 with BurgerUp 2
					// loads Upgrade/Up2/burger4, while the Restaurant2 branch uses idFood as is
					// and gives burrito_3.
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Upgrade/Up" + GameSetting.BurgerUp + "/burger" + (idFood + 1));
				} else if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels < 71) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + (idFood));
				}

				break;  
				case 6: 
				// Unlike cases 1 to 5, this band includes level 71; below 31 or above 71 the
				// sprite is left as it was.
				if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels <= 71) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + (idFood));
				}
				break;
				
				// Ids 7, 8 and 9 show hotdog, soda and fried below level 31, and taco_1, taco_2
				// and taco_3 from 31 to 70.
				case 7: 

				if (GameSetting.Num_Levels < 31) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Upgrade/Up" + GameSetting.HotdogUp + "/hd" + idFood);
				} else if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels < 71) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Restaurant2/Up"+GameSetting.TacoUp +"/taco_1" );
				}

				break;												
				
				case 8: 

				if (GameSetting.Num_Levels < 31) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Upgrade/Up" + GameSetting.SodaUp + "/soda");
				} else if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels < 71) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Restaurant2/Up"+GameSetting.TacoUp +"/taco_2" );
				}

				break; 

				case 9: 

				if (GameSetting.Num_Levels < 31) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Upgrade/Up" + GameSetting.FriedUp + "/fried");
				} else if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels < 71) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Restaurant2/Up"+GameSetting.TacoUp +"/taco_3" );
				}
				
				break;
				
				// Cases 10, 11 and 13 change the sprite only from level 31 through 71 inclusive.
				case 10: 
				if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels <= 71) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant2/Up" + GameSetting.TacoUp + "/taco_4");
				}
				break;   

				case 11: 
				if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels <= 71) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant2/Up" + GameSetting.TacoUp + "/taco_5");
				}
				break;                                 

				// Ids 12 and 10012 keep the sprite already on the Image.
				case 12: 
				break;

				case 13: 
				if (GameSetting.Num_Levels >=31 && GameSetting.Num_Levels <= 71) {
					this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant2/Up" + GameSetting.NachoUp + "/nacho");
				}
				break;

				// Restaurant3 ids ignore the level; 10005 and 10006 put the whole id into the
				// name, e.g. Restaurant3/Up1/burrito_10005.
				case 10005: 
				this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + idFood);
				break;

				case 10006: 
				this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + idFood);
				break;

				case 10007: 
				this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_1");
				break;

				case 10008: 
				this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_2");
				break;

				case 10009: 
				this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_3");
				break;

				case 10010: 
				this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_4");
				break;

				case 10011: 
				this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_5");
				break;

				case 10012: 
				break;

				case 10013: 
				this.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite> ("Restaurant3/Up" + GameSetting.R3_NachoUp + "/nacho");
				break;
			}

			

		}

		void Start()
		{
				// The wrapper takes this object's place under the old parent, so the world move
				// and the local hop below do not fight over one transform.
				GameObject parent = new GameObject ("Parent");
				parent.transform.SetParent (this.transform.parent);
				parent.transform.position = this.transform.position;

				this.transform.SetParent (parent.transform);
		
				// In the tutorial the wrapper becomes the first sibling, so the UI draws it
				// beneath its siblings.
				if (TutorialController.isTutorial) {
					parent.transform.SetSiblingIndex (0);
				}
		

		
				float second = 0.5F;
				// The wrapper travels linearly to _target's world position; oncompletetarget sends
				// onComplete to this object, not to the wrapper.
				iTween.MoveTo (parent, iTween.Hash ("position", _target.transform.position, "islocal", false, "time", second, "easetype", iTween.EaseType.linear,
					"oncomplete", "onComplete",
					"oncompletetarget", this.gameObject));
		
				// The child rises 0.3 units in the first 0.25 s, and the delayed local move brings
				// its y back to 0 in the last 0.25 s, so the hop ends just as the wrapper arrives.
				iTween.MoveBy (this.gameObject, iTween.Hash ("y", 0.3f, "time", second / 2, "easetype", iTween.EaseType.easeOutQuart));
				iTween.MoveTo (this.gameObject, iTween.Hash ("y",0, "islocal", true, "delay", second / 2, "time", second / 2, "easetype", iTween.EaseType.easeInCubic));
		}

		/// <summary>
		/// iTween invokes this by name, so it must keep matching the "onComplete" string given in
		/// Start.
		/// </summary>
		void onComplete ()
		{
				// The "Parent" wrapper made in Start goes with it.
				Destroy (this.transform.parent.gameObject);
				Destroy (this.gameObject);
		}

}
