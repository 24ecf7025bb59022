using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

/// <summary>
/// Holds the text fields of one mission row and claims its reward.
/// </summary>
public class MissionInfo : MonoBehaviour {
		//start infor
		public Text txtMissionName;
		public Text txtMissionContent;
		public Text txtCoins; 
		public Text txtXP;
		public Image imgComplete;
		public Button btnClaim_On;
		public Button btnClaim_Off;

		public void ClaimMission()
		{


		}
		/// <summary>
		/// The mission is keyed by its content text here, while the list keys the PlayerPrefs entry
		/// by its name text.
		/// </summary>
		public void OnClick()
		{
				Database.ConnectDB ();

		
				Debug.Log ("what's Name Missios :" + txtMissionContent.text + ":");


				GameConstan.isSaveSomeThing (txtMissionContent.text);
		

				//lay coin vaf save
				int coin = int.Parse (this.txtCoins.text);
				// int.Parse throws if the row text is not a plain integer.
				int xp = int.Parse (this.txtXP.text);

				//luu tien thuong vao game:
				GameConstan.AddGem (xp);
				GameConstan.AddCoin (coin);

				//luu trong database
				Database.update_isFinishMission (this.txtMissionContent.text);

				//ghi nhan vao tong muc da hoan thanh
				GameConstan.setNumberMission (-1);

				//luu bien hm_claim = true
				GameManage._isClaim = true;
		}

}
