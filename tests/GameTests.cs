/*
 * Drives the game's scripts through Host and checks what they leave behind: the chosen sprite
 * names, where an order ends up, the mission rows and what is written to the database, popup texts
 * and visibility, promo-code payouts, review flags and logged calls. Each test starts from the
 * state that the constructor rebuilds, and Output captures console text for the checks on logged
 * calls.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every one. It clears
	/// PlayerPrefs, restores the platform and reachability that some tests change, copies a fresh
	/// database so that an earlier claim is gone, and rebuilds the services so that TopBar.instance
	/// and BackgroudMusic.Intance point at new objects.
	/// </summary>
	public GameTests ()
	{
		PlayerPrefs.DeleteAll ();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Host.Install ();
		Host.Services ();
	}

	static string SpriteOf (Component script)
	{
		// Gives null when no sprite was set, which the cases expecting null rely on.
		return script.GetComponent<Image> ().sprite?.name;
	}

	static string Output (Action run)
	{
		// Debug.Log writes to Console, so swapping Console.Out also catches OpenURL and the ad
		// calls that are logged.
		TextWriter console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		run ();
		Console.SetOut (console);
		return output.ToString ();
	}

	/// <summary>
	/// With FriedUp 2, NachoUp 3 and R3_NachoUp 4, the cases expect a switch of restaurant after 30
	/// and after 70, and no sprite at 121.
	/// </summary>
	[Theory]
	[InlineData (30, "Upgrade/Up2/fried")]
	[InlineData (70, "Restaurant2/Up3/nacho")]
	[InlineData (71, "Restaurant3/Up4/nacho")]
	[InlineData (121, null)]
	public void FriedShowsTheSpriteOfItsRestaurantAndUpgrade (int level, string sprite)
	{
		GameSetting.Num_Levels = level;
		GameSetting.FriedUp = 2;
		GameSetting.NachoUp = 3;
		GameSetting.R3_NachoUp = 4;
		Assert.Equal (sprite, SpriteOf (Host.Load<Fried> ()));
	}

	/// <summary>
	/// SodaUp 1 at level 30 expects no sprite. From 31 on, the sprite becomes tea under Soda2Up,
	/// and R3_Soda2Up applies at 120.
	/// </summary>
	[Theory]
	[InlineData (30, 1, null)]
	[InlineData (30, 2, "Upgrade/Up2/soda")]
	[InlineData (31, 2, "Restaurant2/Up3/tea")]
	[InlineData (120, 2, "Restaurant3/Up4/tea")]
	[InlineData (121, 2, null)]
	public void DrinkShowsTheSpriteOfItsRestaurantAndUpgrade (int level, int sodaUp, string sprite)
	{
		GameSetting.Num_Levels = level;
		GameSetting.SodaUp = sodaUp;
		GameSetting.Soda2Up = 3;
		GameSetting.R3_Soda2Up = 4;
		Assert.Equal (sprite, SpriteOf (Host.Load<Soda> ()));
	}

	[Fact]
	public void OrderGetsItsFoodSpriteFliesToTheCustomerAndIsRemoved ()
	{
		GameSetting.Num_Levels = 1;
		GameSetting.BurgerUp = 2;
		// isTutorial is static, so it is turned off again right after the order is built.
		TutorialController.isTutorial = true;
		Transform canvas = new GameObject ("Canvas").transform;
		MoveOrder order = Host.Order (1, canvas);
		TutorialController.isTutorial = false;

		Assert.Equal ("Upgrade/Up2/burger2", SpriteOf (order));
		// The order is expected to end at the customer's x of 6, then be detached and hidden, as
		// Object.Destroy does here, leaving only the customer on the canvas.
		Assert.Equal (6, order.transform.position.x);
		Assert.Equal ("Customer", canvas.GetChild (0).gameObject.name);
		Assert.Equal (1, canvas.childCount);
		Assert.Null (order.transform.parent);
		Assert.False (order.gameObject.activeSelf);
	}

	/// <summary>
	/// Food 5 has a sprite at level 31 but none at 71, while food 6 has one at 71. The cases expect
	/// the food id in the sprite name and Restaurant3 for id 10005 even at level 1.
	/// </summary>
	[Theory]
	[InlineData (5, 31, "Restaurant2/Up1/burrito_5")]
	[InlineData (5, 71, null)]
	[InlineData (6, 71, "Restaurant2/Up1/burrito_6")]
	[InlineData (7, 30, "Upgrade/Up1/hd7")]
	[InlineData (12, 40, null)]
	[InlineData (10005, 1, "Restaurant3/Up1/burrito_10005")]
	public void OrderSpriteFollowsFoodIdAndLevel (int idFood, int level, string sprite)
	{
		GameSetting.Num_Levels = level;
		GameSetting.BurritoUp = GameSetting.HotdogUp = GameSetting.R3_BurritoUp = 1;
		Assert.Equal (sprite, SpriteOf (Host.Order (idFood, new GameObject ("Canvas").transform)));
	}

	[Fact]
	public void MissionPanelListsTheRowsAndCountsADoneOneOnce ()
	{
		MisionManage panel = Host.MissionPanel ();
		// Reopening runs OnEnable again, and the done count must still be 1, not 2.
		panel.gameObject.SetActive (false);
		panel.gameObject.SetActive (true);

		Assert.Equal (4, panel._Grid.childCount);
		MissionInfo done = Host.Row (panel, 0), open = Host.Row (panel, 1);
		Assert.Equal (new[] { "Welcome", "Open the restaurant", "50", "5" },
			new[] { done.txtMissionName.text, done.txtMissionContent.text, done.txtCoins.text, done.txtXP.text });
		Assert.True (done.btnClaim_On.gameObject.activeSelf);
		Assert.False (done.btnClaim_Off.gameObject.activeSelf);
		Assert.False (open.btnClaim_On.gameObject.activeSelf || open.imgComplete.gameObject.activeSelf);
		Assert.Equal (1, GameConstan.getNumberMission ());
	}

	[Fact]
	public void ClaimingAMissionPaysAndIsWrittenToTheDatabase ()
	{
		GameManage._isClaim = false;
		MisionManage panel = Host.MissionPanel ();
		// Row 0 is the done mission. It is expected to pay 50 coins and 5 gems, matching its coin
		// and XP texts.
		Host.Row (panel, 0).OnClick ();

		Assert.Equal (50, GameConstan.GetCoin ());
		Assert.Equal (5, GameConstan.GetGem ());
		Assert.Equal (0, GameConstan.getNumberMission ());
		Assert.True (GameManage._isClaim);
		// The row is read back after reopening, so a shown Complete image proves the claim reached
		// the database copy.
		panel.gameObject.SetActive (false);
		panel.gameObject.SetActive (true);
		MissionInfo claimed = Host.Row (panel, 0);
		Assert.True (claimed.imgComplete.gameObject.activeSelf);
		Assert.False (claimed.btnClaim_On.gameObject.activeSelf);
		Assert.Equal (0, GameConstan.getNumberMission ());
	}

	[Fact]
	public void AndroidFirstRunCopiesTheDatabaseOutOfThePackage ()
	{
		string shipped = Application.dataPath, package = Path.Combine (shipped, "game.apk");
		using (ZipArchive archive = ZipFile.Open (package, ZipArchiveMode.Create))
			archive.CreateEntryFromFile (Path.Combine (shipped, GameConstan.dataName), "assets/" + GameConstan.dataName);
		Application.platform = RuntimePlatform.Android;
		Application.dataPath = package;
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;

		Assert.Equal (4, Host.MissionPanel ()._Grid.childCount);
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, GameConstan.dataName)));
	}

	[Fact]
	public void OutOfResourcesPopupPausesShowsTheTotalsAndQuits ()
	{
		GameSetting.isFinish = 3;
		// The popup is expected to take coins from the top bar's text but gems from the
		// PlayerPrefs total, so 300 and 7 appear. After 5 more gems, updateTextCoinGem gives 12.
		TopBar.instance.txtCoins.text = "300";
		GameConstan.AddGem (7);
		Text coins = Host.Part<Text> ("Coins"), gems = Host.Part<Text> ("Gems");
		var gameLost = new GameObject ("GameLost");
		gameLost.SetActive (false);
		NeedBuyCus popup = Host.Popup (coins, gems, gameLost);

		Assert.Equal ("300", coins.text);
		Assert.Equal ("7", gems.text);
		Assert.Equal ("Icon/heart", popup.icon.sprite.name);
		Assert.False (BackgroudMusic.Intance.music.isPlaying);
		Assert.Equal (GameSetting.GameState.isPause, GameSetting._gameState);
		GameConstan.AddGem (5);
		popup.updateTextCoinGem ();
		Assert.Equal ("12", gems.text);
		popup.Quit ();
		Assert.True (gameLost.activeSelf);
		Assert.False (popup.gameObject.activeSelf);
		Assert.Equal (GameSetting.GameState.isPlaying, GameSetting._gameState);
	}

	[Theory]
	[InlineData (4, "Icon/dish-spoon")]
	[InlineData (5, null)]
	public void OutOfResourcesIconFollowsTheEndCode (int isFinish, string icon)
	{
		GameSetting.isFinish = isFinish;
		// A null GameLost is enough here because Quit is never called.
		Assert.Equal (icon, Host.Popup (new Text (), new Text (), null).icon.sprite?.name);
	}

	[Theory]
	[InlineData (NetworkReachability.ReachableViaLocalAreaNetwork, true)]
	[InlineData (NetworkReachability.NotReachable, false)]
	public void BuyGemOpensTheShopOnlyOnline (NetworkReachability reachability, bool shop)
	{
		// SkeletonIRVExample.HasInternet reads this field.
		Application.internetReachability = reachability;
		NeedBuyCus popup = Host.Popup (new Text (), new Text (), null);
		popup.BuyGem ();
		Assert.Equal (shop, popup.gemPopup.activeSelf);
		Assert.Equal (!shop, GameSetting.noInternetPopup.activeSelf);
	}

	static void Enter (PasswordType box, string code)
	{
		// The code is typed in one frame and Enter is clicked in the next, since Frame clears both
		// after each frame.
		Host.Frame (box, code, null);
		Host.Frame (box, null, "Enter");
	}

	[Fact]
	public void PromoCodePaysItsRewardOnceAndAnUnknownOneNothing ()
	{
		PasswordType box = Host.Load<PasswordType> ();
		// Repeating a code and changing its case are both expected to pay nothing, leaving one
		// payout of 50000 coins and 500 gems.
		Enter (box, "tirentze");
		Enter (box, "tirentze");
		Enter (box, "Tirentze");
		Assert.Equal (50000, GameConstan.GetCoin ());
		Assert.Equal (500, GameConstan.GetGem ());
	}

	[Fact]
	public void FreshsaladAndFriedchickenEachPayOnce ()
	{
		PasswordType box = Host.Load<PasswordType> ();
		// Each code is expected to pay once, so four entries give 20000.
		foreach (string code in new[] { "freshsalad", "friedchicken", "freshsalad", "friedchicken" })
			Enter (box, code);
		Assert.Equal (20000, GameConstan.GetCoin ());
	}

	[Fact]
	public void PromoCodeInputIsCutAt35Characters ()
	{
		PasswordType box = Host.Load<PasswordType> ();
		// GUI.TextField cuts to its maxLength, so 35 shows the length the script asks for.
		Host.Frame (box, new string ('a', 40), null);
		Assert.Equal (new string ('a', 35), box.stringToEdit);
	}

	[Fact]
	public void ReviewLinkOpensTheStorePageRecordsItAndHidesItsButton ()
	{
		var button = new GameObject ("ReviewButton");
		string output = Output (() => Host.Load<MyReviewLink> (link => link.reviewBut = button));
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.cookinggame", output);
		// Link activation is expected to log the store page, store 5 and hide the button.
		Assert.Equal (5, PlayerPrefs.GetInt ("AlreadyReviewed"));
		Assert.False (button.activeSelf);
	}

	[Theory]
	[InlineData (5, false)]
	[InlineData (4, true)]
	public void ReviewButtonsHideOnceAReviewWasGiven (int reviewed, bool shown)
	{
		PlayerPrefs.SetInt ("AlreadyReviewed", reviewed);
		GameObject button = new GameObject ("ReviewButton"), link = new GameObject ("ReviewLink");
		Host.Load<MyReviewHider> (hider => {
			hider.reviewBut = button;
			hider.reviewLink = link;
		});
		Assert.Equal (shown, button.activeSelf);
		Assert.Equal (shown, link.activeSelf);
	}

	[Fact]
	public void AnInterstitialIsLoadedAndShownInLandscape ()
	{
		// The ad is expected to be loaded and then shown in landscape.
		string output = Output (() => Host.Load<MyAppnext> ());
		Assert.Contains ("loadAd YOUR_APPNEXT_PLACEMENT_ID", output);
		Assert.Contains ("showAd YOUR_APPNEXT_PLACEMENT_ID in landscape", output);
	}
}
