// The host's part that Unity plays for the scenes: it builds the objects that the scenes hold, sets their
// inspector fields while inactive, activates them, sends OnGUI and presses the buttons the scripts offer.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// An object holding an Image and the script, whose fields are set before it is activated.
	/// </summary>
	public static T Load<T> (Action<T> inspector = null) where T : Component, new ()
	{
		var gameObject = new GameObject (typeof (T).Name);
		// The engine runs Awake, OnEnable and Start as soon as a component is added to an active
		// object, so the object goes inactive first and the script waits until inspector has
		// filled its fields.
		gameObject.SetActive (false);
		// The Image is added before the script, so GetComponent finds it from the script's first
		// Awake. The tests read the chosen sprite from it.
		gameObject.AddComponent<Image> ();
		T script = gameObject.AddComponent<T> ();
		// When inspector is null, the script wakes with its field defaults.
		inspector?.Invoke (script);
		// Activating runs Awake, OnEnable and Start once each, on the Image and then on the
		// script.
		gameObject.SetActive (true);
		return script;
	}

	/// <summary>
	/// Sets a private [SerializeField] field, as the inspector does.
	/// </summary>
	public static void Set (object script, string field, object value)
	{
		// GetField looks only on the runtime type. A misspelt name or a base class's private field
		// gives null, and SetValue then throws NullReferenceException.
		script.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (script, value);
	}

	/// <summary>
	/// The component is added last. With active false it stays unenabled until something shows the
	/// object, and callers then read activeSelf to see what a script showed or hid.
	/// </summary>
	public static T Part<T> (string name, Transform parent = null, bool active = true) where T : Component, new ()
	{
		var gameObject = new GameObject (name);
		gameObject.transform.SetParent (parent);
		gameObject.SetActive (active);
		return gameObject.AddComponent<T> ();
	}

	/// <summary>
	/// The scene services: the top bar, the sounds and the background music, which is playing.
	/// </summary>
	public static void Services ()
	{
		// TopBar's Awake writes the coin total into txtCoins, so the Text must be set before
		// activation. After Main's AddCoin(1200) it reads "1200".
		Load<TopBar> (bar => bar.txtCoins = Part<Text> ("Coins"));
		Load<SoundManager> (sound => sound.sound = Part<AudioSource> ("Sound"));
		// Play only sets isPlaying, which gives the popup a playing track whose pausing can be
		// seen.
		Load<BackgroudMusic> (music => music.music = Part<AudioSource> ("Music")).music.Play ();
		// It starts hidden, and GameSetting.showNoInternetPopup shows it.
		GameSetting.noInternetPopup = Part<Image> ("NoInternetPopup", null, false).gameObject;
	}

	/// <summary>
	/// A fresh install: the shipped mission database copied into a folder of its own.
	/// </summary>
	public static string Install ()
	{
		// Each call makes a new folder, so a claim written in one run never reaches the next.
		string folder = Directory.CreateTempSubdirectory ().FullName;
		File.Copy (Path.Combine (AppContext.BaseDirectory, GameConstan.dataName), Path.Combine (folder, GameConstan.dataName));
		// Database.ConnectDB opens dataPath on every platform but Android, so reads and writes use
		// this copy.
		return Application.dataPath = folder;
	}

	public static MisionManage MissionPanel ()
	{
		// The row is a template kept out of the grid. Object.Instantiate remaps fields that point
		// inside it, so a clone's texts and buttons are its own children.
		var row = new GameObject ("MissionRow");
		MissionInfo info = row.AddComponent<MissionInfo> ();
		info.txtMissionName = Part<Text> ("Name", row.transform);
		info.txtMissionContent = Part<Text> ("Content", row.transform);
		info.txtCoins = Part<Text> ("Coins", row.transform);
		info.txtXP = Part<Text> ("XP", row.transform);
		info.btnClaim_Off = Part<Button> ("ClaimOff", row.transform);
		// Claim and Complete start hidden and ClaimOff shown, so any later change comes from the
		// panel's scripts.
		info.btnClaim_On = Part<Button> ("Claim", row.transform, false);
		info.imgComplete = Part<Image> ("Complete", row.transform, false);
		return Load<MisionManage> (panel => {
			panel._misson = row;
			panel._Grid = new GameObject ("Grid").transform;
		});
	}

	public static MissionInfo Row (MisionManage panel, int index)
	{
		// An index at or past childCount throws ArgumentOutOfRangeException.
		return panel._Grid.GetChild (index).gameObject.GetComponent<MissionInfo> ();
	}

	public static MoveOrder Order (int idFood, Transform canvas)
	{
		Transform customer = Part<Image> ("Customer", canvas).transform;
		// The canvas sits at the origin, so (6, 2, 0) is both the customer's world and its local
		// position.
		customer.position = new Vector3 (6, 2, 0);
		return Load<MoveOrder> (order => {
			order.idFood = idFood;
			order._target = customer;
			// SetParent keeps the world position, and the position set then becomes an offset from
			// the canvas.
			order.transform.SetParent (canvas);
			order.transform.position = new Vector3 (1, 1, 0);
		});
	}

	public static NeedBuyCus Popup (Text coins, Text gems, GameObject gameLost)
	{
		return Load<NeedBuyCus> (popup => {
			// These fields are private, so they go through Set, while icon and gemPopup are
			// public.
			Set (popup, "txtCoins", coins);
			Set (popup, "txtSpoon", gems);
			Set (popup, "GameLost", gameLost);
			popup.icon = Part<Image> ("Icon");
			popup.gemPopup = Part<Image> ("GemShop", null, false).gameObject;
		});
	}

	/// <summary>
	/// One OnGUI frame in which the host types into the box and clicks a button.
	/// </summary>
	public static void Frame (Component script, string typed, string clicked)
	{
		// TextField returns typed when it is set, or else the current text, and Button is true
		// only for the label equal to clicked.
		GUI.typed = typed;
		GUI.clicked = clicked;
		script.gameObject.SendMessage ("OnGUI");
		// Cleared so that a later frame neither types nor clicks again.
		GUI.typed = GUI.clicked = null;
	}
}

static class Program
{
	static string Shown (GameObject gameObject)
	{
		return gameObject.name + (gameObject.activeSelf ? " shown" : " hidden");
	}

	static void Main ()
	{
		// The database copy must exist before the panel reads it, and the totals must be set
		// before Services, whose TopBar shows coins only as it wakes.
		Host.Install ();
		GameConstan.AddCoin (1200);
		GameConstan.AddGem (30);
		Host.Services ();
		Console.WriteLine ("Top bar coins: " + TopBar.instance.txtCoins.text);

		GameSetting.Num_Levels = 45;
		GameSetting.NachoUp = 2;
		GameSetting.Soda2Up = 3;
		// The sprite is already chosen when Load returns, so the levels are set before each Load.
		Console.WriteLine ("fried at level 45: " + Host.Load<Fried> ().GetComponent<Image> ().sprite.name);
		Console.WriteLine ("drink at level 45: " + Host.Load<Soda> ().GetComponent<Image> ().sprite.name);

		GameSetting.Num_Levels = 12;
		GameSetting.BurgerUp = 2;
		Transform canvas = new GameObject ("Canvas").transform;
		MoveOrder order = Host.Order (3, canvas);
		Console.WriteLine ("order of food 3 at level 12: " + order.GetComponent<Image> ().sprite.name + ", flown to x "
			+ order.transform.position.x + ", " + Shown (order.gameObject) + (order.transform.parent == null ? ", removed" : "") + ", canvas objects left " + canvas.childCount);

		// End code 4 chooses the spoon icon, and a playing state lets the popup's pause show.
		GameSetting.isFinish = 4;
		GameSetting._gameState = GameSetting.GameState.isPlaying;
		Text coins = Host.Part<Text> ("Coins"), gems = Host.Part<Text> ("Gems");
		NeedBuyCus popup = Host.Popup (coins, gems, new GameObject ("GameLost"));
		Console.WriteLine ("out of resources: coins " + coins.text + ", gems " + gems.text + ", icon " + popup.icon.sprite.name + ", state " + GameSetting._gameState + ", music playing "
			+ BackgroudMusic.Intance.music.isPlaying);
		// HasInternet reads this field, so the first BuyGem sees no network and the second sees
		// one.
		Application.internetReachability = NetworkReachability.NotReachable;
		popup.BuyGem ();
		Console.WriteLine ("   BuyGem offline: " + Shown (GameSetting.noInternetPopup) + ", " + Shown (popup.gemPopup));
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		popup.BuyGem ();
		Console.WriteLine ("   BuyGem online: " + Shown (popup.gemPopup));
		popup.Quit ();
		Console.WriteLine ("   Quit: " + Shown (popup.gameObject) + ", state " + GameSetting._gameState);

		MisionManage panel = Host.MissionPanel ();
		Console.WriteLine ("missions done, not claimed: " + GameConstan.getNumberMission ());
		for (int i = 0; i < panel._Grid.childCount; i++) {
			MissionInfo row = Host.Row (panel, i);
			Console.WriteLine ("   " + row.txtMissionName.text + " | " + row.txtMissionContent.text + " | coins " + row.txtCoins.text + " | XP " + row.txtXP.text
				+ " | " + Shown (row.btnClaim_On.gameObject) + ", " + Shown (row.imgComplete.gameObject));
			// Only rows with a shown Claim button are claimed.
			if (row.btnClaim_On.gameObject.activeSelf) {
				row.OnClick ();
				Console.WriteLine ("claimed " + row.txtMissionName.text + ": coins " + GameConstan.GetCoin () + ", gems " + GameConstan.GetGem ()
					+ ", done count " + GameConstan.getNumberMission () + ", claimed " + GameManage._isClaim);
			}
		}
		// Toggling runs OnEnable again but not Awake or Start, which reopens the panel.
		panel.gameObject.SetActive (false);
		panel.gameObject.SetActive (true);
		Console.WriteLine ("   reopened: " + Host.Row (panel, 0).txtMissionName.text + " " + Shown (Host.Row (panel, 0).imgComplete.gameObject));

		GameObject reviewBut = new GameObject ("ReviewButton"), reviewLink = new GameObject ("ReviewLink");
		// AlreadyReviewed is unset here, so GetInt gives 0. The link later stores 5.
		Host.Load<MyReviewHider> (h => { h.reviewBut = reviewBut; h.reviewLink = reviewLink; });
		Console.WriteLine ("before a review: " + Shown (reviewBut) + ", " + Shown (reviewLink));
		Host.Load<MyReviewLink> (l => l.reviewBut = reviewBut);
		Console.WriteLine ("review link: " + Shown (reviewBut) + ", AlreadyReviewed " + PlayerPrefs.GetInt ("AlreadyReviewed"));
		// The link hid the button, so it is shown again to let the second hider act on it.
		reviewBut.SetActive (true);
		Host.Load<MyReviewHider> (h => { h.reviewBut = reviewBut; h.reviewLink = reviewLink; });
		Console.WriteLine ("after a review: " + Shown (reviewBut) + ", " + Shown (reviewLink));

		PasswordType box = Host.Load<PasswordType> ();
		Host.Frame (box, "meatshire", null);
		Host.Frame (box, null, "Enter");
		Console.WriteLine ("code " + box.stringToEdit + ": coins " + GameConstan.GetCoin () + ", gems " + GameConstan.GetGem ());
		// A second Enter of the same code is expected to pay nothing.
		Host.Frame (box, null, "Enter");
		Console.WriteLine ("   entered again: coins " + GameConstan.GetCoin () + ", gems " + GameConstan.GetGem ());

		Host.Load<MyAppnext> ();
	}
}
