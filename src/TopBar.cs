using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bar at the top of the scene; txtCoins shows the coin total.
/// </summary>
public class TopBar : MonoBehaviour {

		public static TopBar instance;
		public Text txtCoins;

		void Awake()
		{
				instance = this;
				txtCoins.text = GameConstan.GetCoin ().ToString ();
		}

}
