// The "menu" scene: main menu, plane and scene select, store, settings, help, achievements and
// their dialogs. Texts and pictures sit under the window that shows them.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Each name makes a store panel named Upgrade plus the name; names ending in Duration get 5
	/// cost levels and a level indicator, the rest 10 levels and a total text.
	/// </summary>
	static readonly string[] upgrades = { "MagnetDuration", "ShieldDuration", "SlowTimeDuration", "TurboTimeDuration", "MagnetCount", "ShieldCount", "BombCount", "HealthCount", "SlowTimeCount", "TurboCount", "RocketCount" };

	static void Menu()
	{
		named.Clear();
		Obj("Main Camera", null, true, "MainCamera").AddComponent<Camera>();
		GameObject managers = Obj("Managers");
		SoundEffectManager sounds = managers.AddComponent<SoundEffectManager>();
		Fill(sounds, n => managers);
		managers.AddComponent<FirstGame>();
		managers.AddComponent<GameVariables>();
		managers.AddComponent<ReklamMenu>();
		managers.AddComponent<tk2dUIExtNavigationManager>();
		Obj("Sun").AddComponent<RotationScript>().rotate = true;
		Obj("EditorGuide").AddComponent<DestroyOnStart>();
		PlaneInitMenu planes = Obj("PlaneInitMenu").AddComponent<PlaneInitMenu>();
		// inGame false: these planes get pictures, Player and movement, but no trigger script or
		// colliders.
		for (int i = 1; i <= 10; i++) planes.planes.Add(Plane(i, false));

		GameObject root = Obj("WindowMenu");
		tk2dUIExtDemoWindowMenu menu = root.AddComponent<tk2dUIExtDemoWindowMenu>();
		foreach (string b in new[] { "backGround", "backGround2", "backGround3", "backGroundBos1", "backGroundBos2", "backGroundBos3" }) Picture(b, root, false);

		// HideMenu holds the main buttons; oynaButton, signOutButton and leaderShipButton start
		// hidden, the others shown.
		GameObject main = Obj("HideMenu", root);
		Btn("playButton", main, menu, "OnPlayClick");
		Btn("oynaButton", main, menu, "OnPlayClick", false);
		Btn("StoreButton", main, menu, "StoreClick");
		Btn("SettingsButton", main, menu, "SettingsButtonClicked");
		Btn("HelpButton", main, menu, "goToHelpClick");
		Btn("AchievementButton", main, menu, "AchievementClick");
		Btn("AboutButton", main, menu, "OnAboutClick");
		Btn("GamesButton", main, menu, "OnGameClick");
		Btn("signInButton", main, menu, "googleSignIn");
		Btn("signOutButton", main, menu, "googleSignOut", false);
		Btn("leaderShipButton", main, menu, "LeaderboardClick", false);
		Picture("leaderShipButtonDisabled", main);
		Picture("firstSignInImage", main);

		GameObject planeMenu = Obj("SelectPlayerMenu", root, false);
		Btn("previousPlaneButton", planeMenu, menu, "PreviousPlane");
		Btn("nextPlaneButton", planeMenu, menu, "NextPlane");
		Text("planeCost", Btn("unlockButton", planeMenu, menu, "UnlockButtonClicked"));
		Btn("nextMenuButton", planeMenu, menu, "SceneSelectMenuClick");
		Picture("nextMenuButtonDisabled", planeMenu, false);
		Btn("PlaneBackButton", planeMenu, menu, "BackToMainMenuClick");
		GameObject freeCoin = Obj("FreeCoin", root, false);
		GameObject coinLabel = Obj("totalCoinLabel", root, false);
		menu.totalCoinText = Text("totalCoinText", coinLabel);
		// FreeCoinScript and the menu hold the same totalCoinText object.
		FreeCoinScript freeCoinScript = freeCoin.AddComponent<FreeCoinScript>();
		freeCoinScript.totalCoinText = menu.totalCoinText;
		Btn("FreeCoinButton", freeCoin, freeCoinScript, "FreeCoinClick");

		GameObject sceneMenu = Obj("ScenesSelectMenu", root, false);
		Btn("previousSceneButton", sceneMenu, menu, "PreviousScene");
		Btn("nextSceneButton", sceneMenu, menu, "NextScene");
		Text("sceneCost", Btn("unlockButtonScene", sceneMenu, menu, "UnlockButtonClickedForScene"));
		Btn("nextMenuButtonScene", sceneMenu, menu, "GoToPlayClick");
		Picture("nextMenuButtonSceneDisabled", sceneMenu, false);
		Btn("SceneBackButton", sceneMenu, menu, "BackToPlaneSelectMenuClick");
		// Items 1 to 7 are buttons calling UnlockItem1 to UnlockItem7, each with a shown disabled
		// picture; item 8 is a hidden picture with no handler, and its disabled picture is hidden
		// too.
		for (int i = 1; i <= 8; i++)
		{
			GameObject unlock = i < 8 ? Btn("UnlockButtonItem" + i, sceneMenu, menu, "UnlockItem" + i) : Picture("UnlockButtonItem8", sceneMenu, false);
			Text("itemCost" + i, unlock);
			Picture("UnlockDisabledButtonItem" + i, sceneMenu, i < 8);
		}

		// The windows and dialogs are made before Fill(menu) and the language setup, so fields
		// named like their objects are found in named.
		StoreWindow(root, menu);
		SettingsWindow(root, menu);
		HelpWindow(root, menu);
		AchievementWindow(root, menu);
		MenuDialogs(root, menu);
		// Fields containing Star or starting with plane go under the plane menu, those starting
		// with scene under the scene menu, and the rest under the root.
		Fill(menu, n => n.Contains("Star") || n.StartsWith("plane") ? planeMenu : n.StartsWith("scene") ? sceneMenu : root);

		LanguageManager language = main.AddComponent<LanguageManager>();
		Fill(language, n => LanguageParent(n, root));
	}

	/// <summary>
	/// Picks a LanguageManager field's parent from its name before the first underscore; unmatched
	/// names go under the root, and a matched window must already be in named. StoreMenu names with
	/// a third part rebuild StoreWindow's panel names: SlowDur becomes SlowDuration, then
	/// SlowTimeDuration, so UpgradeSlowTimeDuration, while MagnetDur with Maxed gives
	/// MagnetDurationMaxed, the maxed picture itself. A second part ending in Coin maps to
	/// CoinsContent, and MainMenu names without Dialog or SignIn map to signOutButton.
	/// </summary>
	static GameObject LanguageParent(string field, GameObject root)
	{
		string[] parts = field.Split('_');
		string window = parts[0] switch
		{
			"MainMenu" => field.Contains("Dialog") ? (field.Contains("Quit") ? "DialogQuit" : "DialogAbout") : field.Contains("SignIn") ? "signInButton" : "signOutButton",
			"SettingsMenu" => "WindowSettings",
			"StoreMenu" => parts[1].EndsWith("Coin") ? "CoinsContent" : parts.Length < 3 ? "WindowStore" : (parts[2] == "Maxed" || parts[2] == "Locked" ? "" : "Upgrade") + parts[1].Replace("Dur", "Duration").Replace("Slow", "SlowTime")
				.Replace("TurboTime", "Turbo").Replace("TurboDuration", "TurboTimeDuration").Replace("Health", "HealthCount").Replace("Bomb", "BombCount") + (parts[2] == "Maxed" || parts[2] == "Locked" ? parts[2] : ""),
			"PlaneMenu" => "SelectPlayerMenu",
			"SceneMenu" => "ScenesSelectMenu",
			"Help" => "WindowHelp",
			"AchievementsMenu" => "WindowAchievement",
			"Successfull" => parts[1] == "UnlockPlane" ? "DialogSuccesfulUnlockPlane" : parts[1] == "UnlockScene" ? "DialogSuccesfulUnlockScene" : "DialogSuccesfulUnlockItemScene",
			"NotEnoughCoin" => "DialogNotEnoughCoin",
			"UnlockPlane" => "DialogUnlockYesNoPlane",
			"UnlockScene" => "DialogUnlockYesNoScene",
			"UnlockItemScene" => "DialogUnlockItemYesNoScene",
			"Loading" => "LoadingDialog",
			"games" => "DialogGames",
			"rate" => "DialogAbout",
			"kilitAcPlane" => "unlockButton",
			"kilitAcScene" => "unlockButtonScene",
			_ => null
		};
		return window == null ? root : (GameObject)named[window];
	}

	static void StoreWindow(GameObject root, tk2dUIExtDemoWindowMenu menu)
	{
		GameObject window = Obj("WindowStore", root, false);
		tk2dUIExtDemoWindowStore store = window.AddComponent<tk2dUIExtDemoWindowStore>();
		menu.storeContent = Obj("storeContent", window);
		menu.totalCoinStore = store.totalCoinText = Text("totalCoinStore", window);
		Btn("StoreBackButton", window, store, "GoBackButtonStore");
		store.tabContainer = window.AddComponent<tk2dUIExtTabContainer>();
		GameObject upgradesTab = Btn("UpgradesTab", window, menu, "OnUpgradesClick"), coinsTab = Btn("CoinsTab", window, menu, "OnCoinsClick");
		GameObject upgradesContent = Obj("UpgradesContent", menu.storeContent), coinsContent = Obj("CoinsContent", menu.storeContent, false);
		// Tabs and contents pair by index, and the menu and the tab container hold the same two
		// arrays; the Coins content starts hidden.
		menu.tabs = store.tabContainer.tabs = new[] { upgradesTab.AddComponent<tk2dUIToggleButton>(), coinsTab.AddComponent<tk2dUIToggleButton>() };
		menu.contents = store.tabContainer.contents = new[] { upgradesContent, coinsContent };
		foreach (string name in upgrades)
		{
			GameObject panelObject = Obj("Upgrade" + name, upgradesContent);
			tk2dUIExtDemoUpgrade panel = panelObject.AddComponent<tk2dUIExtDemoUpgrade>();
			bool duration = name.EndsWith("Duration");
			// Duration costs run 5000, 10000 up to 25000 over 5 levels; count costs run 1000, 2000
			// up to 10000 over 10 levels.
			panel.costs = new int[duration ? 5 : 10];
			for (int i = 0; i < panel.costs.Length; i++) panel.costs[i] = (duration ? 5000 : 1000) * (i + 1);
			if (duration) panel.levelIndicator = Obj(name + "Level", panelObject).AddComponent<tk2dUIExtIndicator>();
			panel.labelMaxed = Picture(name + "Maxed", panelObject, false);
			panel.labelLocked = Picture(name + "Locked", panelObject, false);
			// The buy button starts hidden and calls increase plus the name on the store; its
			// status bar becomes the panel's labelCost.
			panel.labelCost = Btn("Buy" + name, panelObject, store, "increase" + name, false).AddComponent<tk2dUIExtStatusBar>();
			panel.labelNoCoin = Text(name + "NoCoin", panelObject, "", false);
			tk2dTextMesh total = duration ? null : Text(name + "Total", panelObject);
			// Sets the panel field total plus the name with Time removed and Slow turned into
			// SlowTime: SlowTimeCount gives totalSlowTimeCount and TurboCount gives
			// totalTurboCount. When no such field exists nothing is set.
			typeof(tk2dUIExtDemoUpgrade).GetField("total" + name.Replace("Time", "").Replace("Slow", "SlowTime"))?.SetValue(panel, total);
		}
		Btn("StoreFreeCoinButton", upgradesContent, store, "FreeCoinClick");
		foreach (string size in new[] { "Small", "Medium", "Large", "Huge" })
		{
			Btn("purchaseCoin" + size, coinsContent, store, "purchaseCoin" + size);
		}
		Fill(store, n => root);
	}

	static void SettingsWindow(GameObject root, tk2dUIExtDemoWindowMenu menu)
	{
		GameObject window = Obj("WindowSettings", root, false);
		tk2dUIExtDemoWindowSettings settings = window.AddComponent<tk2dUIExtDemoWindowSettings>();
		foreach (string handler in new[] { "musicClick", "soundClick", "controlClick", "languageClick" }) Btn(handler, window, settings, handler);
		Btn("SettingsBackButton", window, settings, "GoBackButton");
		Fill(settings, n => window);
	}

	static void HelpWindow(GameObject root, tk2dUIExtDemoWindowMenu menu)
	{
		GameObject window = Obj("WindowHelp", root, false);
		tk2dUIExtDemoWindowHelp help = window.AddComponent<tk2dUIExtDemoWindowHelp>();
		menu.WindowHelpMenu = window;
		Btn("HelpBackButton", window, help, "GoBackButton");
		string[] tabs = { "Item", "Enemy", "Control", "Rules", "Score" };
		menu.tabsHelp = new tk2dUIToggleButton[5];
		menu.contentsHelp = new GameObject[5];
		tk2dUIExtTabContainer container = window.AddComponent<tk2dUIExtTabContainer>();
		for (int i = 0; i < 5; i++)
		{
			// Each tab calls the container's SelectTab with its own index as argument; reading the
			// Button component here relies on SelectTab being public, since Btn adds a Button only
			// for a public handler.
			GameObject tab = Btn("HelpTab" + tabs[i], window, container, "SelectTab");
			tab.GetComponent<Button>().argument = i;
			menu.tabsHelp[i] = tab.AddComponent<tk2dUIToggleButton>();
			menu.contentsHelp[i] = Obj("helpContentTab" + (i + 1), window);
		}
		container.tabs = menu.tabsHelp;
		container.contents = menu.contentsHelp;
		int[] lengths = { 16, 3, 5, 5, 2, 2, 12, 1, 7, 1 };
		string[] lists = { "helpMenuTextItemList", "helpMenuTextItemBaslik", "helpMenuTextEnemyList", "helpMenuTextEnemyBaslik", "helpMenuTextControlList", "helpMenuTextControlBaslik", "helpMenuTextRulesList", "helpMenuTextRulesBaslik", "helpMenuTextScoreList", "helpMenuTextScoreBaslik" };
		for (int i = 0; i < lists.Length; i++)
		{
			// A list goes under the content of the first tab whose name it contains:
			// helpMenuTextEnemyList contains Enemy, index 1, so it goes under helpContentTab2.
			GameObject content = menu.contentsHelp[Array.FindIndex(tabs, t => lists[i].Contains(t))];
			var field = typeof(tk2dUIExtDemoWindowMenu).GetField(lists[i]);
			// A field that is not an array gets one text of its own name; an array field gets
			// lengths[i] texts numbered from 0, so a 16-long array runs from helpMenuTextItemList0
			// to helpMenuTextItemList15.
			if (!field.FieldType.IsArray) { field.SetValue(menu, Text(lists[i], content)); continue; }
			var texts = new tk2dTextMesh[lengths[i]];
			for (int j = 0; j < texts.Length; j++) texts[j] = Text(lists[i] + j, content);
			field.SetValue(menu, texts);
		}
		Fill(help, n => root);
	}

	static void AchievementWindow(GameObject root, tk2dUIExtDemoWindowMenu menu)
	{
		GameObject window = Obj("WindowAchievement", root, false);
		tk2dUIExtDemoWindowAchievement achievement = window.AddComponent<tk2dUIExtDemoWindowAchievement>();
		Btn("AchievementBackButton", window, achievement, "GoBackButton");
		// A LanguageManager field with one of these names would later reuse the text through
		// named.
		foreach (string score in new[] { "Survival", "Coins", "Kick", "Destroy", "Score", "Items" }) Text("AchievementsMenu_" + score + "Score", window);
		Fill(achievement, n => root);
	}

	/// <summary>
	/// Makes a hidden object under root, or at the top level when root is null, adds the script and
	/// one button per handler, each named after its handler; a QuitCikisNo field on the script,
	/// when present, gets the dialog object.
	/// </summary>
	static T Dialog<T>(string name, GameObject root, params string[] handlers) where T : MonoBehaviour, new()
	{
		GameObject dialog = Obj(name, root, false);
		T script = dialog.AddComponent<T>();
		foreach (string handler in handlers) Btn(handler, dialog, script, handler);
		script.GetType().GetField("QuitCikisNo")?.SetValue(script, dialog);
		return script;
	}

	static void MenuDialogs(GameObject root, tk2dUIExtDemoWindowMenu menu)
	{
		Dialog<tk2dUIExtDemoDialogAbout>("DialogAbout", root, "OnFacebookClick", "OnTwitterClick", "OnGooglePlusClick", "YoutubeClick", "StarClick", "MailToClick", "OnCloseClick");
		Dialog<tk2dUIExtDemoDialogGame>("DialogGames", root, "SpaceClick", "Bubbleclick", "OnCloseClick");
		Dialog<tk2dUIExtDemoDialogQuit>("DialogQuit", root, "OnYesClick", "OnNoClick");
		Dialog<tk2dUIExtDemoDialogNotEnoughCoin>("DialogNotEnoughCoin", root, "OnYesClick", "OnNoClick");
		// The three success dialogs use the not-enough-coin dialog script, with only an OnNoClick
		// button.
		foreach (string success in new[] { "Plane", "Scene", "ItemScene" })
			Dialog<tk2dUIExtDemoDialogNotEnoughCoin>("DialogSuccesfulUnlock" + success, root, "OnNoClick");
		Dialog<tk2dUIExtDemoDialogNotEnoughCoinSignedInPlane>("DialogNotEnoughCoinSignedInPlane", root, "OnYesClick", "OnNoClick").CoinTotal = menu.totalCoinText;
		Dialog<tk2dUIExtDemoDialogNotEnoughCoinSignedInScene>("DialogNotEnoughCoinSignedInScene", root, "OnYesClick", "OnNoClick").CoinTotal = menu.totalCoinText;
		Dialog<tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene>("DialogNotEnoughCoinSignedInItemScene", root, "OnYesClick", "OnNoClick").CoinTotal = menu.totalCoinText;
		// These lookups find the dialogs made just above, since Obj records every object in named.
		menu.notEnougCoinSignedInPlaneText = Text("notEnougCoinSignedInPlaneText", (GameObject)named["DialogNotEnoughCoinSignedInPlane"]);
		menu.notEnougCoinSignedInSceneText = Text("notEnougCoinSignedInSceneText", (GameObject)named["DialogNotEnoughCoinSignedInScene"]);
		menu.notEnougCoinSignedInItemSceneText = Text("notEnougCoinSignedInItemSceneText", (GameObject)named["DialogNotEnoughCoinSignedInItemScene"]);
		var plane = Dialog<tk2dUIExtDemoDialogUnlockYesNoPlane>("DialogUnlockYesNoPlane", root, "OnYesClick", "OnNoClick");
		Fill(plane, n => root);
		var scene = Dialog<tk2dUIExtDemoDialogUnlockYesNoScene>("DialogUnlockYesNoScene", root, "OnYesClick", "OnNoClick");
		// These come from the scene select menu, which Menu builds before calling MenuDialogs.
		scene.unlockButton = (GameObject)named["unlockButtonScene"];
		scene.nextMenuButton = (GameObject)named["nextMenuButtonScene"];
		scene.nextMenuButtonDisabled = (GameObject)named["nextMenuButtonSceneDisabled"];
		Fill(scene, n => root);
		var item = Dialog<tk2dUIExtDemoDialogUnlockItemYesNoScene>("DialogUnlockItemYesNoScene", root, "OnYesClick", "OnNoClick");
		// The item dialog's field gets the ItemScene success dialog made above.
		item.DialogSuccesfulUnlockScene = (GameObject)named["DialogSuccesfulUnlockItemScene"];
		Fill(item, n => root);
		Obj("LoadingDialog", root, false);
	}

	/// <summary>A plane prefab: Player, PlayerMovement and a Rigidbody without gravity, with its own children that Player names.</summary>
	static GameObject Plane(int number, bool inGame)
	{
		return Engine.Asset(() =>
		{
			GameObject plane = Picture("Plane" + number, null);
			plane.tag = "Player";
			Player player = plane.AddComponent<Player>();
			plane.AddComponent<PlayerMovement>();
			Rigidbody body = plane.AddComponent<Rigidbody>();
			body.useGravity = false;
			// Rotation and the x and z positions are frozen, so physics can move the plane only
			// along y.
			body.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
			player.fire = Obj("fire", plane).AddComponent<CFX_AutoDestructShuriken>();
			player.magneticCollider = Obj("magneticCollider", plane, false);
			// Removing the name before Named looks it up makes a fresh child under this plane for
			// each field, since Fill calls parentFor before Named; without it the ten planes would
			// share the first plane's shieldImage and other children.
			Fill(player, n => { named.Remove(n); return plane; });
			player.shieldImage.SetActive(false);
			player.magnetImage.SetActive(false);
			player.afterHealthDecrease.SetActive(false);
			player.pervane.AddComponent<PlayerPervane>();
			if (!inGame) return plane;
			plane.AddComponent<PlayerTriggerScript>();
			plane.AddComponent<BoxCollider>().size = new Vector3(1f, 0.5f, 1f);
			player.magneticCollider.AddComponent<MagneticField>();
			// The magnetic child gets a 6 by 6 box, the plane's own box is 1 by 0.5.
			player.magneticCollider.AddComponent<BoxCollider>().size = new Vector3(6f, 6f, 1f);
			return plane;
		});
	}
}
