/*
 * Out-of-resources popup. On enable it registers itself as the static instance, copies the top
 * bar's coin text and the gem count into its labels, pauses the music and sets the game state to
 * paused. Quit swaps it for the loss screen and resumes play only if the state is still paused.
 * BuyGem opens the gem shop only when there is internet.
 */
using UnityEngine;
using UnityEngine.UI;

public class NeedBuyCus : MonoBehaviour {
		
		[SerializeField]Text txtCoins,txtSpoon;
		public Image icon;
		public GameObject gemPopup;
		public static NeedBuyCus intance;
		[SerializeField]GameObject GameLost;
		void OnEnable ()
		{
				intance = this;

				txtCoins.text = TopBar.instance.txtCoins.text;
				
				BackgroudMusic.Intance.PauseMusic();
				
				txtSpoon.text = GameConstan.GetGem().ToString();
				
				GameSetting._gameState = GameSetting.GameState.isPause;

		}

	void Start(){
				// isFinish codes 3, 10, 13 and 15 show a heart icon, and codes 4, 12 and 14 a
				// dish-spoon icon; any other code keeps the default icon.
				if (GameSetting.isFinish == 3 || GameSetting.isFinish == 10 || GameSetting.isFinish == 13 || GameSetting.isFinish == 15) {
						icon.sprite = Resources.Load<Sprite> ("Icon/heart");
				} else if (GameSetting.isFinish == 4 || GameSetting.isFinish == 12 || GameSetting.isFinish == 14) {
						icon.sprite = Resources.Load<Sprite> ("Icon/dish-spoon"); 
				}

	}
		public void updateTextCoinGem ()
		{
				txtSpoon.text = GameConstan.GetGem ().ToString ();
		
		}

		public void Quit()
		{
				GameLost.SetActive (true);
				this.gameObject.SetActive (false);
				
				if (GameSetting._gameState == GameSetting.GameState.isPause) {
						GameSetting._gameState = GameSetting.GameState.isPlaying;
				}
		
		}

		public void BuyGem()
		{
		if (SkeletonIRVExample.HasInternet ()) {
			gemPopup.SetActive (true);
		} else {
			GameSetting.showNoInternetPopup ();
		}
		}
	
}
