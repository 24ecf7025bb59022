using UnityEngine;
using UnityEngine.UI;
using System;
using Mono.Data.Sqlite;
using System.Data;

/// <summary>
/// Fills the mission list from the MISSION table each time the panel is enabled, one instantiated
/// row per record.
/// </summary>
public class MisionManage : MonoBehaviour
{
	public GameObject _misson;
	public Transform _Grid;
	public SqliteConnection _conn;
	public SqliteCommand _cmd;
	public SqliteDataReader _reader;
	
	private MissionInfo _info;
	private string path = string.Empty;

	public static int _numberMisionDone ;
	public static int[] numberMission;
	void OnEnable()
	{

		SoundManager.instance.SoundButtonClick ();
		// Unscaled time keeps the pop-in animation running while the game is paused.
		LeanTween.scale (gameObject, Vector3.one, 0.3f).setUseEstimatedTime (true).setEase (LeanTweenType.easeOutBack);

		//tao thu -- de lay so nhiem vu da hoan thanh
		_numberMisionDone = GameConstan.getNumberMission ();
		LoadInfoMission ();
	}
		public void ConnectDB ()
		{
		try
		{
			if (Application.platform != RuntimePlatform.Android) {
				path = Application.dataPath + "/" + GameConstan.dataName;
			} else {
				path = Application.persistentDataPath + "/" + GameConstan.dataName;
			}
			
			// On Android the bundled database sits inside the compressed package, so it is copied
			// out once to a writable file before opening.
			if (!System.IO.File.Exists (path)) {
				WWW load = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
				// Blocks the frame until the copy finishes; the loop holds the main thread the
				// whole time.
				while (!load.isDone) {
				}
				System.IO.File.WriteAllBytes (path, load.bytes);
			}
			_conn = new SqliteConnection ("URI=file:" + path);
			_conn.Open ();
		}
				catch (Exception e)
				{
						// A failure is only logged; LoadInfoMission then lists no rows.
						Debug.Log (e.ToString ());
				}
		}
		public void LoadInfoMission()
		{	
				//hủy the paren(me này) list để load list mới vào nó
				if (_Grid.transform.childCount >= 1) {
						// Destroy takes effect at the end of the frame, so old rows stay children
						// while new ones are added.
						foreach (Transform child in _Grid.transform) {
								Destroy (child.gameObject);
								Debug.Log ("da ton tai roi -------------");
						}
				}
				ConnectDB ();
				if (_conn == null || _conn.State != ConnectionState.Open) {
						return;
				}
				// Columns are read by position: 0 name, 1 content, 2 coins, 3 XP, 4 and 5 progress
				// against goal, 6 finished flag.
				_cmd = new SqliteCommand ("select * from MISSION", _conn);
				try {
				_reader = _cmd.ExecuteReader ();

				while (_reader.Read ())
				{
						//tạo item mission
						GameObject ob = Instantiate (_misson);
						ob.transform.SetParent (_Grid);
						ob.transform.localScale = Vector3.one;
						
						//lay ket qua gan vao text
						_info = ob.GetComponent<MissionInfo> ();
						//MissionName
						_info.txtMissionName.text = _reader.GetString (0);
						//text content
						_info.txtMissionContent.text = _reader.GetString (1);
						//coins and XP
						_info.txtCoins.text = _reader.GetInt32 (2).ToString (); 
						_info.txtXP.text = _reader.GetInt32 (3).ToString (); 				

						//get value Val and EvalVal  de lay result tren moi muc tieu va bien result_finish
						if (_reader.GetInt32 (4) >= _reader.GetInt32 (5)) {

								// Column 6 equal to 1 marks a reward already claimed, so only the
								// complete image shows.
								if (_reader.GetInt32 (6) == 1) {
										//hien thi Image compete
										showCompleteImage ();
								} else if (PlayerPrefs.HasKey (_info.txtMissionName.text)) {
										// A PlayerPrefs key named after the mission means it was
										// counted before, so the done counter is not raised again.
										showClaimBtn ();
								} else {
										//hien thi nut claim de thu huong
										showClaimBtn ();

										//luu phan thuong coin và gem vao choi game
										GameConstan.isSaveSomeThing (_info.txtMissionName.text);
					
										//ghi nhan vao tong muc da hoan thanh
										GameConstan.setNumberMission (1);
								}
						}
				}


				_numberMisionDone = GameConstan.getNumberMission ();
				Debug.Log ("show mission number done " + _numberMisionDone);

				} finally {
						// The reader and command are released before the connection, also when a
						// row fails to read.
						_reader?.Close ();
						_cmd.Dispose ();
						_conn.Close ();
				}
		}
		/// <summary>
		/// These helpers act on the most recently created row held in _info.
		/// </summary>
		public void showClaimBtn()
		{
				_info.btnClaim_Off.gameObject.SetActive (false);
				_info.btnClaim_On.gameObject.SetActive (true);
		}
		public void showCompleteImage()
		{
				_info.btnClaim_Off.gameObject.SetActive (false);
				_info.btnClaim_On.gameObject.SetActive (false);
				_info.imgComplete.gameObject.SetActive (true);
		}

}
