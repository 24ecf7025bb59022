/*
 * Draws an immediate-mode text field and Enter button centred on screen, and redeems typed promo
 * codes. Each code has its own PlayerPrefs counter, raised on every Enter press with that text.
 * The reward (coins, gems, or a level value) is granted only when the counter reaches 1, so each
 * code pays out once per saved data. Codes are compared exactly, so case and extra spaces matter.
 */
using UnityEngine;

public class PasswordType : MonoBehaviour
{
	
	/// <summary>
	/// Initial text of the field; no branch below matches it, so pressing Enter without typing
	/// grants nothing.
	/// </summary>
	public string stringToEdit = "Type here...";
	
	
	void OnGUI ()
	{ 
		
		// OnGUI can run several times a frame, so the returned text is stored back on each call,
		// or typing would be lost; input is capped at 35 characters, in a 380 by 60 px box centred
		// horizontally at half the screen height.
		stringToEdit = GUI.TextField (new Rect (Screen.width / 2 - 190, Screen.height / 2, 380, 60), stringToEdit, 35);
		
		// True only on the call where the click lands, so one press runs the code checks once.
		if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height / 2 + 60, 200, 70), "Enter")) {
			
			print (stringToEdit);
			
			if (stringToEdit == "tirentze") {
				
				// GetInt returns 0 for a missing key, so the first redemption counts to 1 and
				// pays; later presses keep counting (2, 3, ...) and pay nothing.
				int tirentze = PlayerPrefs.GetInt ("promo_code1");
				tirentze++;
				PlayerPrefs.SetInt ("promo_code1", tirentze);
				if (tirentze == 1) {
					GameConstan.AddCoin (50000);
					GameConstan.AddGem (500);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "hambridge") {
				
				int hambridge = PlayerPrefs.GetInt ("promo_code4");
				hambridge++;
				PlayerPrefs.SetInt ("promo_code4", hambridge);
				if (hambridge == 1) {
					GameConstan.AddCoin (50000);
					GameConstan.AddGem (500);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}
			
			if (stringToEdit == "meatshire") {
				
				int meatshire = PlayerPrefs.GetInt ("promo_code2");
				meatshire++;
				PlayerPrefs.SetInt ("promo_code2", meatshire);
				if (meatshire == 1) {
					GameConstan.AddCoin (110000);
					GameConstan.AddGem (1100);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "frenchbaguette") {
				
				int frenchbaguette = PlayerPrefs.GetInt ("promo_code7");
				frenchbaguette++;
				PlayerPrefs.SetInt ("promo_code7", frenchbaguette);
				if (frenchbaguette == 1) {
					GameConstan.AddCoin (110000);
					GameConstan.AddGem (1100);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}
			
			if (stringToEdit == "chillihot") {
				
				int chillihot = PlayerPrefs.GetInt ("promo_code3");
				chillihot++;
				PlayerPrefs.SetInt ("promo_code3", chillihot);
				if (chillihot == 1) {
					GameConstan.AddCoin (250000);
					GameConstan.AddGem (2500);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "tastybarbeque") {
				
				int tastybarbeque = PlayerPrefs.GetInt ("promo_code8");
				tastybarbeque++;
				PlayerPrefs.SetInt ("promo_code8", tastybarbeque);
				if (tastybarbeque == 1) {
					GameConstan.AddCoin (250000);
					GameConstan.AddGem (2500);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}   
			// Some codes grant only coins or only gems, and the amounts differ per code; several
			// codes share a reward size but each keeps its own counter.
			if (stringToEdit == "curryrice") {
				
				int curryrice = PlayerPrefs.GetInt ("promo_code5");
				curryrice++;
				PlayerPrefs.SetInt ("promo_code5", curryrice);
				if (curryrice == 1) {
					GameConstan.AddCoin (10000);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}
			
			if (stringToEdit == "hottaco") {
				
				int hottaco = PlayerPrefs.GetInt ("promo_code6");
				hottaco++;
				PlayerPrefs.SetInt ("promo_code6", hottaco);
				if (hottaco == 1) {
					GameConstan.AddGem (100);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}
			if (stringToEdit == "freshsalad") {
				
				int freshsalad = PlayerPrefs.GetInt ("promo_code9");
				freshsalad++;
				PlayerPrefs.SetInt ("promo_code9", freshsalad);
				if (freshsalad == 1) {
					GameConstan.AddCoin(10000);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "fujiapple") {
				
				int fujiapple = PlayerPrefs.GetInt ("promo_code10");
				fujiapple++;
				PlayerPrefs.SetInt ("promo_code10", fujiapple);
				if (fujiapple == 1) {
					GameConstan.AddGem(100);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "friedchicken") {
				
				int friedchicken = PlayerPrefs.GetInt ("promo_code16");
				friedchicken++;
				PlayerPrefs.SetInt ("promo_code16", friedchicken);
				if (friedchicken == 1) {
					GameConstan.AddCoin(10000);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "meltedcheese") {
				
				int meltedcheese = PlayerPrefs.GetInt ("promo_code11");
				meltedcheese++;
				PlayerPrefs.SetInt ("promo_code11", meltedcheese);
				if (meltedcheese == 1) {
					GameConstan.AddGem (50);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "tamarind") {
				
				int tamarind = PlayerPrefs.GetInt ("promo_code12");
				tamarind++;
				PlayerPrefs.SetInt ("promo_code12", tamarind);
				if (tamarind == 1) {
					GameConstan.AddGem (50);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "whitewheat") {
				
				int whitewheat = PlayerPrefs.GetInt ("promo_code13");
				whitewheat++;
				PlayerPrefs.SetInt ("promo_code13", whitewheat);
				if (whitewheat == 1) {
					GameConstan.AddCoin (5000);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "bananabread") {
				
				int bananabread = PlayerPrefs.GetInt ("promo_code14");
				bananabread++;
				PlayerPrefs.SetInt ("promo_code14", bananabread);
				if (bananabread == 1) {
					GameConstan.AddCoin (5000);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}

			if (stringToEdit == "freshnoodles") {
				
				int freshnoodles = PlayerPrefs.GetInt ("promo_code15");
				freshnoodles++;
				PlayerPrefs.SetInt ("promo_code15", freshnoodles);
				if (freshnoodles == 1) {
					// Instead of currency, this code writes 270 under the Levels key on first use,
					// replacing whatever value was stored there.
					PlayerPrefs.SetInt ("Levels", 270);
					SoundManager.instance.Sound_BuyIAP();
				}
				
			}
		}
		
	}
}
