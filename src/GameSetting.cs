using UnityEngine;

/// <summary>
/// The play state shared by the scenes: the current level, the upgrade level of each food (1 is the
/// "Up1" folder), why play stopped, and whether it is paused.
/// </summary>
public class GameSetting {

		public enum GameState { isPlaying, isPause }
		public static GameState _gameState;

		public static int Num_Levels = 1;
		public static int FriedUp = 1, NachoUp = 1, R3_NachoUp = 1, BurgerUp = 1, BurritoUp = 1, HotdogUp = 1, SodaUp = 1, TacoUp = 1;
		public static int R3_BurritoUp = 1, R3_TacoUp = 1, Soda2Up = 1, R3_Soda2Up = 1;
		public static int isFinish;

		/// <summary>
		/// The no-internet popup of the scene, handed in by it.
		/// </summary>
		public static GameObject noInternetPopup;

		public static void showNoInternetPopup()
		{
				noInternetPopup.SetActive (true);
		}

}
