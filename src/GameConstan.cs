using UnityEngine;

/// <summary>
/// Coins, gems and the count of missions done but not claimed, kept in PlayerPrefs.
/// </summary>
public class GameConstan {

		public static string dataName = "mission.db";

		public static int GetCoin()
		{
				return PlayerPrefs.GetInt ("Coins");
		}

		public static void AddCoin(int coin)
		{
				PlayerPrefs.SetInt ("Coins", GetCoin () + coin);
		}

		public static int GetGem()
		{
				return PlayerPrefs.GetInt ("Gems");
		}

		public static void AddGem(int gem)
		{
				PlayerPrefs.SetInt ("Gems", GetGem () + gem);
		}

		public static int getNumberMission()
		{
				return PlayerPrefs.GetInt ("NumberMission");
		}

		public static void setNumberMission(int change)
		{
				PlayerPrefs.SetInt ("NumberMission", getNumberMission () + change);
		}

		/// <summary>
		/// Records the key, so that PlayerPrefs.HasKey holds for it afterwards.
		/// </summary>
		public static void isSaveSomeThing(string key)
		{
				PlayerPrefs.SetInt (key, 1);
		}

}
