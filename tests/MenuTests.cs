/*
 * Each test runs the game as its own child process through Game, which types tap, swipe, wait, key
 * and show commands and then checks the printed show blocks and the prefs file left behind.
 * Several tests run once so the program stores its first-start values, edit the prefs file with
 * SetInt, and start again so the second start reads the edited values. Game.Shows gives every show
 * block in order and Game.Shown only the last, which is how a test compares a screen before and
 * after its steps.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// A fresh start stores its defaults and opens the menu; changing selectedLanguage to 1 between
	/// runs switches the next start's labels to Turkish.
	/// </summary>
	[Fact]
	public void StartStoresDefaultsAndShowsTheMenuInTheStoredLanguage()
	{
		using var game = new Game();
		string[] shown = Game.Shown(game.Run("show"));
		Assert.Equal("scene: menu", shown[0]);
		Assert.Contains("MainMenu_SignIn: Sign In", shown);
		Assert.Contains("sound: menuMusicAudioSource1", shown);
		// The plane in the menu is an instantiated copy, so its image name carries the "(Clone)"
		// suffix.
		Assert.Contains(shown, l => l.StartsWith("image: Plane") && l.Contains("(Clone)"));
		// The first start stores these three keys as 1: isFirstPlay, the first plane and the first
		// item of the first scene.
		Assert.Equal(1, game.Int("isFirstPlay"));
		Assert.Equal(1, game.Int("plane1"));
		Assert.Equal(1, game.Int("scene1_item1"));
		// SetInt rewrites the file after the program has exited, and the next Run loads it, so the
		// sign-in label comes out in Turkish.
		game.SetInt("selectedLanguage", 1);
		Assert.Contains("MainMenu_SignIn: Bağlan", Game.Shown(game.Run("show")));
	}

	[Fact]
	public void PlaneSelectStepsThroughPlanesAndUnlocksWithCoins()
	{
		using var game = new Game();
		// This empty run stores the first-start values; SetInt then adds the coin balance to that
		// file before the second start reads it.
		game.Run();
		game.SetInt("soomla_balance_currency_coin", 25000);
		// Declining with OnNoClick leaves the coins alone, and the later OnYesClick pays 10000 for
		// the second plane, so 25000 becomes 15000. That is too few for the third plane, so its
		// unlock gives the not-enough-coins text.
		string output = game.Run("tap playButton", "show", "tap FreeCoinButton", "swipe right", "wait 1", "show", "tap unlockButton", "tap OnNoClick",
			"tap unlockButton", "tap OnYesClick", "tap OnNoClick", "tap nextPlaneButton", "wait 1", "tap unlockButton", "show");
		// The first show comes before any purchase: plane 1 of 10 with the full balance and two
		// health stars.
		string[] first = Game.Shows(output)[0];
		Assert.Contains("planeCapacity: 1/10", first);
		Assert.Contains("totalCoinText: 25000", first);
		Assert.Contains("image: healtStar2", first);
		Assert.DoesNotContain("image: healtStar3", first);
		// With no video to watch the free coin button shows an interstitial and gives nothing.
		Assert.Contains("ad: AdMob interstitial", output);
		// The swipe and the one-second wait bring up the second plane, so its cost of 10000
		// appears in a later show.
		Assert.Contains("planeCost: 10000", output);
		Assert.Equal(1, game.Int("plane2"));
		Assert.Equal(15000, game.Coins);
		// The last show is the third plane after its failed unlock.
		string[] last = Game.Shown(output);
		Assert.Contains("planeCapacity: 3/10", last);
		Assert.Contains("NotEnoughCoin: You don't have enough coins.", last);
	}

	/// <summary>
	/// A signed-in player with too few coins is offered the 50000 pack instead of only the
	/// not-enough-coins text.
	/// </summary>
	[Fact]
	public void PlaneUnlockWhenSignedInOffersTheSmallestPackAndBillingAnswersUnpaid()
	{
		using var game = new Game();
		string output = game.Run("tap signInButton", "tap playButton", "tap nextPlaneButton", "wait 1", "tap nextPlaneButton", "wait 1",
			"tap unlockButton", "show", "tap OnYesClick");
		// Two nextPlaneButton taps, each followed by a wait, reach the third plane, which the 500
		// coins from signing in cannot pay for.
		Assert.Contains("notEnougCoinSignedInPlaneText: You don't have enough coins. Do you want to buy 50000 coins?", Game.Shown(output));
		// Billing answers unpaid in the child process, so the pack adds nothing, the balance stays
		// at the 500 sign-in bonus and plane3 stays locked at 0.
		Assert.Contains("billing: coin_50000_2 not paid", output);
		Assert.Equal(500, game.Coins);
		Assert.Equal(0, game.Int("plane3"));
	}

	/// <summary>
	/// Scene 2 costs 100000 and its item 3 costs 20000, so 125000 coins leave 5000.
	/// </summary>
	[Fact]
	public void SceneSelectUnlocksScenesAndItemsInOrderAndPlayLoadsTheRun()
	{
		using var game = new Game();
		game.Run();
		game.SetInt("soomla_balance_currency_coin", 125000);
		string output = game.Run("tap playButton", "tap nextMenuButton", "tap nextSceneButton", "show", "tap unlockButtonScene", "tap OnYesClick",
			"tap OnNoClick", "show", "tap UnlockButtonItem3", "tap OnYesClick", "tap OnNoClick", "show", "tap nextMenuButtonScene", "wait 0.5");
		// Before scene 2 is unlocked, its cost is shown and none of its item unlock buttons
		// appear.
		string[] locked = Game.Shows(output)[0];
		Assert.Contains("sceneCost: 100000", locked);
		Assert.DoesNotContain("button: UnlockButtonItem3", locked);
		Assert.Equal(1, game.Int("scene2"));
		Assert.Equal(1, game.Int("scene2_item3"));
		Assert.Equal(125000 - 100000 - 20000, game.Coins);
		// Items unlock in order: once item 3 is bought, item 4 shows its cost of 30000, and item 5
		// still has no unlock button.
		Assert.Contains("itemCost4: 30000", Game.Shown(output));
		Assert.DoesNotContain("button: UnlockButtonItem5", Game.Shown(output));
		// Loading the level prints its scene line, and the quit typed after it adds nothing, so
		// that line ends the output.
		Assert.EndsWith("scene: Game Play\n", output);
	}

	/// <summary>
	/// The first store visit buys a magnet duration level for 5000 and a magnet count for 1000. The
	/// shield count stays locked and costs nothing, so 20000 coins become 14000.
	/// </summary>
	[Fact]
	public void StoreUpgradesTakeTheirCostAndCoinPacksGoToBilling()
	{
		using var game = new Game();
		game.Run();
		game.SetInt("soomla_balance_currency_coin", 20000);
		game.SetInt("scene1_item3", 1);
		string output = game.Run("tap StoreButton", "show", "tap BuyMagnetDuration", "tap BuyMagnetCount", "tap BuyShieldCount", "show",
			"tap StoreFreeCoinButton", "tap CoinsTab", "tap purchaseCoinSmall", "tap StoreBackButton", "show");
		string[] store = Game.Shows(output)[0];
		Assert.Contains("BuyMagnetDuration: 5000", store);
		Assert.Contains("image: ShieldCountLocked", store);
		// Cutting the output at the last menu scene line makes Shown return the store screen just
		// before the back button.
		string[] bought = Game.Shown(output.Substring(0, output.LastIndexOf("scene: menu")));
		Assert.Contains("MagnetDurationLevel: 1/5", bought);
		Assert.Contains("MagnetCountTotal: x 1", bought);
		// After one duration level, magnetBaseDuration is stored as 11. The second start buys
		// another level and it becomes 13, so each purchase adds 2 to the stored value.
		Assert.Equal(11f, float.Parse(System.IO.File.ReadAllLines(game.Prefs).First(l => l.StartsWith("magnetBaseDuration ")).Split(' ')[2]));
		Assert.Equal(1, game.Int("magnetSayisi"));
		Assert.Equal(0, game.Int("SheildSayisi"));
		// The small coin pack is handed to billing as coin_10000 and comes back unpaid, so the
		// balance does not change.
		Assert.Contains("billing: coin_10000 not paid", output);
		Assert.Equal(20000 - 5000 - 1000, game.Coins);
		Assert.Contains("button: StoreButton", Game.Shown(output));
		// On the next start the store adds to the stored duration.
		game.Run("tap StoreButton", "tap BuyMagnetDuration");
		Assert.Equal(13f, float.Parse(System.IO.File.ReadAllLines(game.Prefs).First(l => l.StartsWith("magnetBaseDuration ")).Split(' ')[2]));
	}

	/// <summary>
	/// Music off, sound off, tap control and the second language are all written to prefs. The next
	/// start reads them back, so the menu music is silent and the labels are Turkish.
	/// </summary>
	[Fact]
	public void SettingsAreSavedAndSeenOnTheNextStart()
	{
		using var game = new Game();
		string output = game.Run("tap SettingsButton", "tap musicClick", "tap soundClick", "tap controlClick", "tap languageClick", "show", "tap SettingsBackButton", "show");
		string[] settings = Game.Shows(output)[0];
		Assert.Contains("image: musicOff", settings);
		Assert.Contains("image: tapButton", settings);
		Assert.Contains("SettingsMenu: Ayarlar", settings);
		// After the language switch, the menu's play button is the Turkish one.
		Assert.Contains("button: oynaButton", Game.Shown(output));
		Assert.Equal(0, game.Int("musicSetting"));
		Assert.Equal(0, game.Int("controlSetting"));
		string[] next = Game.Shown(game.Run("tap SettingsButton", "show"));
		Assert.DoesNotContain("sound: menuMusicAudioSource1", next);
		Assert.Contains("image: soundOff", next);
		Assert.Contains("image: tapButton", next);
		Assert.Contains("SettingsMenu_Music: Müzik", next);
	}

	/// <summary>
	/// Escape inside a submenu returns to the menu without the quit dialog, while Escape on the
	/// menu itself opens the quit dialog.
	/// </summary>
	[Fact]
	public void HelpAchievementsAboutGamesAndTheBackKey()
	{
		using var game = new Game();
		game.Run();
		game.SetInt("bestScore", 1234);
		string output = game.Run("tap StoreButton", "wait 1", "key escape", "wait 1", "show", "tap HelpButton", "show", "key escape", "tap AchievementButton", "show", "key escape", "tap AboutButton",
			"tap MailToClick", "key escape", "tap GamesButton", "tap Bubbleclick", "tap OnCloseClick", "key escape", "show", "tap OnNoClick", "tap AboutButton",
			"tap MailToClick", "key escape", "key escape", "tap OnYesClick", "show");
		// The shows in order are the menu after leaving the store, the help screen, the
		// achievements screen and the menu with the quit dialog. The final show command never
		// prints because Yes has already ended the program.
		string[][] shows = Game.Shows(output);
		Assert.Contains("button: StoreButton", shows[0]);
		Assert.DoesNotContain(shows[0], l => l.StartsWith("MainMenu_DialogQuit"));
		string[] help = shows[1];
		// The help screen opens on its power-up items tab, so the enemy list is not shown.
		Assert.Contains("helpMenuTextItemBaslik0: Power-up Items", help);
		Assert.DoesNotContain(help, l => l.StartsWith("helpMenuTextEnemyList"));
		Assert.Contains("AchievementsMenu_ScoreScore: 1234", output);
		Assert.Contains("open: mailto:support@mail.example", output);
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.gamethree", output);
		Assert.Contains("MainMenu_DialogQuit: Do you really want to quit?", shows[^1]);
		// No closes the quit dialog and the menu goes on; Yes ends the program before the last show.
		string after = output.Substring(output.LastIndexOf("end\n"));
		Assert.Contains("open: mailto:support@mail.example", after);
		Assert.DoesNotContain("scene: ", after);
	}

	[Fact]
	public void HelpScoreListKeepsTheRulesApart()
	{
		using var game = new Game();
		string output = game.Run("tap HelpButton", "tap HelpTabRules", "show", "tap HelpTabScore", "show");
		Assert.Contains("helpMenuTextRulesList6: > You can’t activate Turbo and Shield item simultaneously. You have to wait until the duration time of the firstly activated one passes.", Game.Shows(output)[0]);
		Assert.Contains(Game.Shown(output), l => l.StartsWith("helpMenuTextScoreList6: > Number of to-be-avoided"));
		game.SetInt("selectedLanguage", 1);
		output = game.Run("tap HelpButton", "tap HelpTabRules", "show", "tap HelpTabScore", "show");
		Assert.Contains(Game.Shows(output)[0], l => l.StartsWith("helpMenuTextRulesList6: > Turbo ve Kalkan"));
		Assert.Contains(Game.Shown(output), l => l.StartsWith("helpMenuTextScoreList6: > Oyunda ilerlerken"));
	}

	/// <summary>
	/// Signing in twice gives the 500-coin bonus only once and sends the stored best score of 777
	/// to the leaderboard. The best score is also kept as bestScoreSignIn.
	/// </summary>
	[Fact]
	public void SignInGivesItsBonusOnceAndReportsTheBest()
	{
		using var game = new Game();
		game.Run();
		game.SetInt("bestScore", 777);
		string output = game.Run("tap signInButton", "tap leaderShipButton", "tap signOutButton", "tap signInButton", "show");
		Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: 777", output);
		Assert.Equal(500, game.Coins);
		Assert.Equal(777, game.Int("bestScoreSignIn"));
		// After the second sign-in, the menu offers sign-out, so the player is signed in again.
		Assert.Contains("button: signOutButton", Game.Shown(output));
	}
}
