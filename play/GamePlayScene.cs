// The "Game Play" scene: the plane, the level chunks, power items, the HUD and its windows.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// PowerManager picks by index: 0..6 only after 300 m, 7 always, 8..14 the items in unlock order.
	static readonly string[] powers = { "Death", "DeathTimed", "Rabbit", "Snail", "Up", "Down", "Neg", "Pos", "Health", "Shield", "Magnet", "Bomb", "SlowTime", "Turbo", "Rckt" };
	/// <summary>
	/// Paired with powers by index: PowerItem reads both arrays with one index, so each trigger
	/// type goes with the item name at the same position, and the two arrays must stay the same
	/// length.
	/// </summary>
	static readonly Type[] powerTriggers = { typeof(DeathTrigger), typeof(DeathTimedTrigger), typeof(RabbitTrigger), typeof(SnailTrigger), typeof(UpTrigger), typeof(DownTrigger), typeof(NegTrigger), typeof(PosTrigger), typeof(HealthTrigger), typeof(ShieldTrigger), typeof(MagnetTrigger), typeof(BombTrigger), typeof(SlowTrigger), typeof(TurboTrigger), typeof(RcktTrigger) };

	static void GamePlay()
	{
		// named is shared by all scene builders; clearing it keeps Named from handing this scene
		// objects left from a scene built earlier.
		named.Clear();
		GameObject camera = Obj("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		GameObject environment = Obj("Environment Camera");
		environment.AddComponent<Camera>();
		// The detector rides on the environment camera, offset 12 along x and 10 along z; its
		// kinematic Rigidbody moves with the camera and not under physics.
		GameObject detector = Obj("Layer Object Detector", environment);
		detector.transform.localPosition = new Vector3(12f, 0f, 10f);
		detector.AddComponent<BoxCollider>().size = new Vector3(1f, 20f, 1f);
		detector.AddComponent<Rigidbody>().isKinematic = true;
		Obj("CameraFollow").AddComponent<CameraFollow>().environmentCamera = environment;

		GameObject managers = Obj("GameManager");
		managers.AddComponent<GameVariables>();
		GameManager game = managers.AddComponent<GameManager>();
		game.coinParticle = Engine.Asset(() => Picture("coinParticle", null));
		game.smokePrefab = Engine.Asset(() => Picture("smoke", null));
		game.BombPrefab = Engine.Asset(() => Picture("bomb", null));
		Fill(managers.AddComponent<SoundFxManager>(), n => managers);
		managers.AddComponent<ReklamHide>();
		PlaneInit planes = managers.AddComponent<PlaneInit>();
		planes.planes = new GameObject[10];
		// Slot 0 holds Plane1 and slot 9 holds Plane10; inGame true adds the trigger script and
		// colliders that the menu's planes leave out.
		for (int i = 0; i < 10; i++) planes.planes[i] = Plane(i + 1, true);
		Level(managers.AddComponent<ObjectPool>());
		PowerManager power = managers.AddComponent<PowerManager>();
		// Added in the order of powers, so a position in PowerManager.prefabs is also an index
		// into powers and powerTriggers.
		for (int i = 0; i < powers.Length; i++) power.prefabs.Add(PowerItem(i));
		Popups(managers.AddComponent<CoinSaydirma>());
		Obj("Ground").AddComponent<ScaleScript>();
		for (int i = 1; i <= 2; i++)
		{
			GameObject layer = Obj("Layer" + i);
			layer.transform.position = new Vector3(0f, 0f, 10f);
			LayerManager manager = layer.AddComponent<LayerManager>();
			manager.percentageSpeed = 50f * i;
			manager.objectPrefabs = Engine.Asset(() =>
			{
				GameObject cloud = Picture("LayerObject", null);
				cloud.transform.localScale = new Vector3(6f, 1f, 1f);
				cloud.AddComponent<LayerObject>();
				cloud.AddComponent<BoxCollider>();
				return cloud;
			});
			// The placeholders share one name, so named keeps only the last one made.
			for (int j = 0; j < 4; j++) Obj("LayerPlaceholder", layer);
		}
		Hud();
	}

	static void Hud()
	{
		GameObject hud = Obj("HUD");
		GamePlayGUI gui = hud.AddComponent<GamePlayGUI>();
		gui.menuHide = hud;
		GameObject area = Obj("PlayArea", hud);
		InputScript input = area.AddComponent<InputScript>();
		gui.upButton = Btn("upButton", area, gui, "UpPress");
		gui.downButton = Btn("downButton", area, gui, "DownPress");
		input.upButton = gui.upButton.AddComponent<tk2dUIItem>();
		input.downButton = gui.downButton.AddComponent<tk2dUIItem>();
		gui.coinText = Obj("Coins", hud).AddComponent<TextMesh>();
		gui.scoreText = Obj("Score", hud).AddComponent<TextMesh>();
		gui.tapToBeginText = Text("TapThisZoneToPlay", hud).gameObject;
		gui.tapToBeginTextSwipe = Text("UseControllerToPlay", hud).gameObject;
		Btn("PauseButton", hud, gui, "PauseGame");
		string[] items = { "health", "shield", "magnet", "bomb", "slowTime", "turbo", "rocket" };
		string[] presses = { "pressHealth", "pressShield", "pressMagnet", "pressBomb", "pressSlowMotion", "pressTurbo", "pressRocket" };
		// items and presses pair by index: i = 4 gives slowTimeButton, which calls pressSlowMotion
		// and holds slowTimeText.
		for (int i = 0; i < items.Length; i++) Text(items[i] + "Text", Btn(items[i] + "Button", hud, gui, presses[i]));
		gui.rocket = Engine.Asset(() =>
		{
			GameObject rocket = Picture("Rocket", null);
			rocket.tag = "Rocket";
			rocket.AddComponent<Rocket>().myImage = Picture("myImage", rocket);
			rocket.AddComponent<RocketTrigger>();
			rocket.AddComponent<BoxCollider>();
			rocket.AddComponent<Rigidbody>().isKinematic = true;
			return rocket;
		});

		GameObject window = Obj("WindoGame", hud);
		Fill(window.AddComponent<tk2dUIExtDemoWindowGame>(), n => window);
		GameObject pause = Obj("menuPause", null, false);
		foreach (string handler in new[] { "ResumePlay", "ReloadButon", "settingsPressed", "MenuBack" }) Btn(handler, pause, gui, handler);
		// A null root puts the dialog at the top level of the scene, hidden, with one button per
		// handler, each named after its handler.
		var settings = Dialog<tk2dUIExtDemoDialogSettings>("menuSettings", null, "OnNoClick", "musicClick", "soundClick", "controlClick");
		settings.menuPause = pause;
		settings.tapToBeginText = gui.tapToBeginText;
		settings.tapToBeginTextSwipe = gui.tapToBeginTextSwipe;
		var saveMe = Dialog<tk2dUIExtDemoDialogSaveMe>("menuSaveMe", null, "OnSaveMeClick", "OnSkipClick");
		saveMe.notEnougCoin = Dialog<tk2dUIExtDemoDialogNotEnoughCoinSaveMe>("DialogNotEnoughCoinSaveMe", null, "OnYesClick", "OnNoClick").gameObject;
		gui.saveMeCost = Text("saveMeCost", saveMe.gameObject);
		gui.yourCoinTotal = Text("yourCoinTotal", saveMe.gameObject);
		var firstItem = Dialog<tk2dUIExtDemoDialogFirstItem>("menuFirstItem", null, "OnNoClick");
		gui.menuFirstItemText = Text("menuFirstItemText", firstItem.gameObject);
		var completed = Dialog<tk2dUIExtDemoWindowCompleted>("menuGameOver", null, "OnMenuClick", "OnRestartClick", "ShareFacebook", "ShareTwitter");
		// Fill must come before the SetActive calls below, since it makes newHighScore and
		// yeniYuksekSkor when those fields are empty.
		Fill(completed, n => completed.gameObject);
		completed.newHighScore.SetActive(false);
		completed.yeniYuksekSkor.SetActive(false);
		// These objects have no Button; Program.IsButton lists their scripts, so a tap reaches
		// them through OnMouseDown and OnMouseUp.
		Obj("RestartButton", completed.gameObject).AddComponent<Restart>();
		Obj("GamePlayClick", completed.gameObject).AddComponent<GamePlayClick>();
		Fill(settings, n => settings.gameObject);
		// Fields beginning with menu go to the top level and the rest under the HUD; fields
		// already set are skipped, and a field named like an object already made, such as a dialog
		// above, gets that object rather than a new one.
		Fill(gui, n => n.StartsWith("menu") ? null : hud);
		// This object exists only once the Fill above has run.
		gui.geriSayimText.gameObject.SetActive(false);
		foreach (GameObject picture in new[] { gui.SnailPicture, gui.RabbitPicture, gui.DeathTimePicture, gui.DownPicture, gui.UpPicture, gui.yildizPatlamasiYesil, gui.yildizPatlamasiKirmizi, gui.BombparticleEffect })
			picture.SetActive(false);

		// Names starting with Pause go under the pause menu, Sett under settings, WindowCompleted
		// under the game-over window, exactly NotEnoughCoin under that dialog, and any other name
		// under the save-me dialog.
		Fill(hud.AddComponent<LanguageManagerPlay>(), n => n.StartsWith("Pause") ? pause : n.StartsWith("Sett") ? settings.gameObject
			: n.StartsWith("WindowCompleted") ? completed.gameObject : n == "NotEnoughCoin" ? saveMe.notEnougCoin : saveMe.gameObject);
	}

	/// <summary>The level chunks (90 and one for turbo) and a coin group, with coins and enemies at flying height.</summary>
	static void Level(ObjectPool pool)
	{
		// Chunks 0 to 44 go to prefabs and chunks 45 to 89 to genelPrefabs.
		for (int i = 0; i < 90; i++)
		{
			// C# shares one i across all iterations of a for loop; this copy gives each builder
			// its own index even if the builder runs after the loop moves on.
			int n = i;
			GameObject chunk = Engine.Asset(() => Chunk(n));
			(i < 45 ? pool.prefabs : pool.genelPrefabs).Add(chunk);
		}
		// These lists receive the same 45 chunk objects as prefabs, not copies.
		pool.prefabs2.AddRange(pool.prefabs);
		pool.prefabs3.AddRange(pool.prefabs);
		pool.prefabs4.AddRange(pool.prefabs);
		// Index -1 makes Chunk return right after its coins, and since -1 % 7 and -1 % 11 are -1
		// in C#, all five coins are plain Coin.
		pool.turboPrefabs.Add(Engine.Asset(() => Chunk(-1)));
		pool.coinPrefabs.Add(Engine.Asset(() =>
		{
			GameObject group = Obj("CoinGroup");
			// x runs from 10 down to -7.5 in steps of 2.5.
			for (int i = 0; i < 8; i++) Coin("Coin", group, 10f - 2.5f * i, 0f);
			return group;
		}));
	}

	static GameObject Coin(string tag, GameObject parent, float x, float y)
	{
		GameObject coin = Picture(tag, parent);
		coin.tag = tag;
		coin.transform.localPosition = new Vector3(x, y, 0f);
		coin.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 1f);
		return coin;
	}

	static GameObject Chunk(int index)
	{
		GameObject chunk = Obj("Chunk" + index);
		// Coins sit at x = 12 down to 4; the middle one is Coinx2 when index % 7 == 3, else Coinx3
		// when index % 11 == 5, so chunk 38, which meets both tests, gets Coinx2 and chunk 5 gets
		// Coinx3.
		for (int i = 0; i < 5; i++) Coin(i == 2 && index % 7 == 3 ? "Coinx2" : i == 2 && index % 11 == 5 ? "Coinx3" : "Coin", chunk, 12f - 2f * i, 0f);
		if (index < 0) return chunk;
		// Height cycles every 3 chunks and kind every 8, so each pairing repeats every 24 chunks;
		// chunk 10 gets height 1.5 and EnemyHelicopter.
		float height = new[] { 0f, 1.5f, -1.5f }[index % 3];
		string kind = new[] { "EnemyNew", "EnemyNewMoving", "EnemyHelicopter", "EnemyBalon", "EnemyCloud", "EnemyNew_Block", "EnemyMeteor", "DonmeHareket" }[index % 8];
		GameObject enemy = Picture(kind, chunk);
		enemy.transform.localPosition = new Vector3(-6f, height, 0f);
		enemy.AddComponent<BoxCollider>();
		enemy.tag = kind == "EnemyBalon" ? "EnemyBalon" : kind == "EnemyCloud" ? "EnemyCloud" : kind == "EnemyNew_Block" ? "EnemyBlock" : "Enemy";
		switch (kind)
		{
			case "EnemyNew": enemy.AddComponent<EnemyNew>(); break;
			case "EnemyNewMoving": enemy.AddComponent<EnemyNewMoving>(); break;
			case "EnemyHelicopter": enemy.AddComponent<EnemyHelicopter>(); Obj("pervane", enemy).AddComponent<EnemyHelicopterPervane>(); break;
			// Balloon, cloud and block enemies return here with their own trigger scripts; only
			// the other five kinds reach EnemyTrigger below.
			case "EnemyBalon": enemy.AddComponent<EnemyBalon>(); enemy.AddComponent<EnemyBalonTrigger>(); return chunk;
			case "EnemyCloud": enemy.AddComponent<EnemyCloud>(); enemy.AddComponent<EnemyCloudTrigger>(); return chunk;
			case "EnemyNew_Block": enemy.AddComponent<EnemyNew_Block>(); enemy.AddComponent<EnemyBlockTrigger>(); return chunk;
			case "EnemyMeteor": enemy.AddComponent<EnemyMeteor>(); break;
			// Only DonmeHareket, the last entry of the kind list, reaches the default.
			default: enemy.AddComponent<DonmeHareket>().speed = 90f; break;
		}
		enemy.AddComponent<EnemyTrigger>();
		return chunk;
	}

	static GameObject PowerItem(int index)
	{
		return Engine.Asset(() =>
		{
			GameObject item = Picture(powers[index], null);
			item.tag = powers[index];
			item.AddComponent<PowerMovement>();
			Add(item, powerTriggers[index]);
			item.AddComponent<BoxCollider>();
			return item;
		});
	}

	static void Popups(CoinSaydirma popups)
	{
		// Builds a text prefab, adds the script when one is given, and returns the prefab's
		// tk2dTextMesh.
		tk2dTextMesh Popup(string name, Type script)
		{
			return Engine.Asset(() =>
			{
				tk2dTextMesh text = Text(name, null);
				if (script != null) Add(text.gameObject, script);
				return text.gameObject;
			}).GetComponent<tk2dTextMesh>();
		}
		popups.coinSaydirmaText = Popup("coinSaydirmaText", null);
		popups.itemButonAlmaText = Popup("itemButonAlmaText", typeof(ItemButonAlma));
		popups.itemButonKullanmaText = Popup("itemButonKullanmaText", typeof(ItemButonKullanma));
		popups.coinAzaltmaText = Popup("coinAzaltmaText", null);
		popups.negItemAlmaText = Popup("negItemAlmaText", null);
		popups.posItemAlmaText = Popup("posItemAlmaText", typeof(CoinDene_PosItem));
	}
}
