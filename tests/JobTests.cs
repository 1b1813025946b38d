/*
 * xUnit tests that drive the game's scripts through the same screens the start builds, and read
 * the results back from the statics, the sound counts, Application and PlayerPrefs. Each test gets
 * a fresh constructor run, which empties the prefs file and resets shared statics, then builds the
 * menu and steps once so aMAIN.Start loads defaults. Tests act through Engine.Touch, SendMessage,
 * direct method calls and Engine.Step with a chosen number of seconds, which is how timed routines
 * are moved on. Calling StartGame again makes a new aMAIN that reloads from PlayerPrefs, which is
 * how a test checks what a purchase or pause actually saved.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (aMAIN, Time, Screen, Application, PlayerPrefs and its file).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test for each job the scripts offer, then the rules and branches they rest on, each
/// through the screens as the start builds them.</summary>
public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one. paused is not
	/// among what aMAIN.Start reloads, so it is reset here; the saved statics return to their
	/// defaults when StartGame runs aMAIN.Start against the emptied prefs.
	/// </summary>
	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Screen.width = 1920;
		Application.openedURL = null;
		Application.levelAsked = null;
		Application.quit = false;
		aMAIN.paused = false;
		StartGame();
	}

	static void StartGame()
	{
		// Clearing the list drops even the kept aMAIN, which Engine.Load would keep, so a new
		// aMAIN's Start reloads everything from PlayerPrefs.
		Engine.objects.Clear();
		Scenes.Menu();
		Engine.Step();
	}
	/// <summary>
	/// Works because Scenes names each screen object after its script.
	/// </summary>
	static T Find<T>() where T : Component { return GameObject.Find(typeof(T).Name).GetComponent<T>(); }
	static int Played(GameObject g) { return g.GetComponent<AudioSource>().played; }
	static Collider Player { get { return GameObject.Find("player").GetComponent<Collider>(); } }
	/// <summary>
	/// Dist_cam only reads the position in its Update, so the distance changes at the next Step.
	/// </summary>
	static void MoveCamera(float x) { GameObject.Find("Dist_cam").GetComponent<Transform>().position = new Vector3(x, 0, 0); }
	static void Level()
	{
		Scenes.Level();
		// After this step Dist_cam has taken x 0 as its start, so a later MoveCamera(x) gives cd =
		// (int)x.
		Engine.Step();
	}

	[Fact]
	public void CoinPickupAddsItsValuePushesItUpAndDestroysItASecondLater()
	{
		Level();
		var coin = GameObject.Find("Collisions_50");
		Engine.Touch(coin, Player);
		// The second touch checks that a coin counts once: cash stays 50 and the sound plays once.
		Engine.Touch(coin, Player);
		Assert.Equal(50, aMAIN.money);
		Assert.Equal(1, Played(coin));
		Assert.Equal(aMAIN.coinforce, coin.GetComponent<Rigidbody>().force.y);
		// Step ends a wait once its left time reaches zero or below; the test expects the coin to
		// survive half a second and be gone after the second half.
		Engine.Step(0.5f);
		Assert.Contains(coin, Engine.objects);
		Engine.Step(0.5f);
		Assert.DoesNotContain(coin, Engine.objects);
	}

	[Fact]
	public void GemPickupCountsAGemAndHidesItWithoutDestroyingIt()
	{
		Level();
		var gem = GameObject.Find("Collisions_alm");
		Engine.Touch(gem, Player);
		// Three seconds let any delayed routine run before the second touch, so the gem is checked
		// as counted once, hidden and still in the scene.
		Engine.Step(3);
		Engine.Touch(gem, Player);
		Assert.Equal(1, aMAIN.almm);
		Assert.Equal(1, Played(gem));
		Assert.True(gem.GetComponent<Collisions_alm>().explodes.activeSelf);
		Assert.False(gem.GetComponent<Renderer>().enabled);
		Assert.Equal(aMAIN.coinforce, gem.GetComponent<Rigidbody>().force.y);
		Assert.Contains(gem, Engine.objects);
	}

	[Fact]
	public void MaskHitTakesFiftyCashEvenBelowZero()
	{
		Level();
		aMAIN.money = 20;
		Engine.Touch(GameObject.Find("Collisions_mask"), Player);
		// Worked numbers: 20 - 50 = -30, so no floor at zero is applied.
		Assert.Equal(-30, aMAIN.money);
		Assert.Equal(1, Played(GameObject.Find("Collisions_mask")));
	}

	[Fact]
	public void TouchByWhatIsNotThePlayerDoesNothing()
	{
		Level();
		// The new object keeps the tag "Untagged", so it is not the player.
		var ground = new GameObject("ground").AddComponent<Collider>();
		foreach (var name in new[] { "Collisions_5", "Collisions_alm", "Collisions_mask" })
			Engine.Touch(GameObject.Find(name), ground);
		// Three seconds would let a scheduled destroy run, so the coin still being found shows
		// none was started.
		Engine.Step(3);
		Assert.Equal(0, aMAIN.money);
		Assert.Equal(0, aMAIN.almm);
		Assert.NotNull(GameObject.Find("Collisions_5"));
		Assert.True(GameObject.Find("Collisions_alm").GetComponent<Renderer>().enabled);
		Assert.Equal(0, Played(GameObject.Find("Collisions_mask")));
	}

	[Theory]
	[InlineData("GoLinkParanoiac", "https://artist-one.example/track-one")]
	[InlineData("GoLinkSofa", "https://artist-two.example/track-two")]
	[InlineData("GoLinkTorraBex", "http://studio.example/")]
	[InlineData("GoShop", "shop")]
	[InlineData("GoLevels", "levels")]
	[InlineData("GoLevel_1", "level_1")]
	[InlineData("GoLevel_2", "level_2")]
	[InlineData("GoLevel_3", "level_3")]
	[InlineData("GoLevel_4", "level_4")]
	[InlineData("Go_Service", "services")]
	[InlineData("Go_Exit", "end")]
	public void MenuButtonClicksShowsLoadingAndOpensItsTargetASecondLater(string button, string target)
	{
		var menu = Find<GoTo>();
		typeof(GoTo).GetMethod(button).Invoke(menu, null);
		Assert.Equal(1, Played(menu.click));
		Assert.True(menu.loading.activeSelf);
		Engine.Step(0.5f);
		// After half a second neither a link nor a screen is set; the constructor cleared both, so
		// ?? reads whichever one the button sets.
		Assert.Null(Application.openedURL ?? Application.levelAsked);
		Engine.Step(0.5f);
		Assert.Equal(target, Application.openedURL ?? Application.levelAsked);
	}

	[Fact]
	public void QuitsClicksAndQuitsAtOnce()
	{
		var menu = Find<GoTo>();
		// No Step here: the click and the quit are expected at once, with no delay.
		menu.Quits();
		Assert.Equal(1, Played(menu.click));
		Assert.True(Application.quit);
	}

	[Theory]
	[InlineData(0, 0, 0, "price_2")]
	[InlineData(0, 1, 0, "go_finish_2 price_2_green")]
	[InlineData(3, 1, 0, "buy_2 price_2_green")]
	[InlineData(3, 0, 1, "level_2")]
	public void LevelCardShowsRedPriceGoFinishBuyOrUnlocked(int levels, int gems, int levels_money, string shown)
	{
		// Rows: no levels and no gems show only the red price; a gem but no levels shows
		// go_finish_2 with the green price; levels 3 with a gem show buy_2; levels_money 1 shows
		// level_2 unlocked.
		aMAIN.levels = levels;
		aMAIN.almm = gems;
		aMAIN.levels_money = levels_money;
		Scenes.LevelSelect();
		Engine.Step();
		var screen = Find<Levels>();
		var active = typeof(Levels).GetFields().Where(f => f.Name.EndsWith("_2") || f.Name.EndsWith("_2_green"))
			.Where(f => ((GameObject)f.GetValue(screen)).activeSelf).Select(f => f.Name);
		Assert.Equal(shown, string.Join(" ", active));
	}

	[Fact]
	public void BuyingALevelTakesItsGemsSavesAndUnlocksItsCard()
	{
		aMAIN.levels = 3;
		aMAIN.almm = aMAIN.money_level_2;
		Scenes.LevelSelect();
		Engine.Step();
		var screen = Find<Levels>();
		// With exactly money_level_2 gems, the next Step lets aMAIN.Update take them, set
		// levels_money and save.
		screen.Level_Up_2();
		Engine.Step();
		Assert.Equal(1, Played(screen.click));
		StartGame();
		Assert.Equal(0, aMAIN.almm);
		// aMAIN.Save never writes "levels", so the reload puts it back to 0 and it is set again
		// before the cards are built.
		aMAIN.levels = 3;
		Scenes.LevelSelect();
		Engine.Step();
		Assert.True(Find<Levels>().level_2.activeSelf);
	}

	[Fact]
	public void TooFewGemsBuyNoLevel()
	{
		// One gem short: the test expects no click, no gems taken and levels_money left at 0.
		aMAIN.almm = aMAIN.money_level_3 - 1;
		Scenes.LevelSelect();
		Engine.Step();
		var screen = Find<Levels>();
		screen.Level_Up_3();
		Engine.Step();
		Assert.Equal(0, Played(screen.click));
		Assert.Equal(aMAIN.money_level_3 - 1, aMAIN.almm);
		Assert.Equal(0, aMAIN.levels_money);
	}

	[Fact]
	public void BuyingUpgradesTakesCashRaisesLevelAndPriceAndSaves()
	{
		aMAIN.money = 1600;
		Scenes.Services();
		Engine.Step();
		foreach (var button in new[] { "ServiceFriction", "ServicePower", "ServiceStability" })
			GameObject.Find(button).SendMessage("OnMouseDown");
		Engine.Step();
		Assert.All(new[] { "ServiceFriction", "ServicePower", "ServiceStability" }, b => Assert.Equal(1, Played(GameObject.Find(b))));
		StartGame();
		Assert.Equal(100, aMAIN.money);
		Assert.Equal((10500, 10500, 10500), (aMAIN.friction_price, aMAIN.power_price, aMAIN.stability_price));
		Assert.Equal((2f, 2f, 15000), (aMAIN.slf, aMAIN.slp, aMAIN.money_stability));
	}

	[Fact]
	public void NoUpgradeWithTooLittleCashOrAtThePriceCap()
	{
		Scenes.Services();
		Engine.Step();
		aMAIN.money = aMAIN.friction_price - 1;
		GameObject.Find("ServiceFriction").SendMessage("OnMouseDown");
		// Cash is raised only after the friction press, so a flag set by that press would show as
		// cash taken in the next Step; the power press is tried at a price of 42000.
		aMAIN.money = 100000;
		aMAIN.power_price = 42000;
		GameObject.Find("ServicePower").SendMessage("OnMouseDown");
		Engine.Step();
		Assert.Equal(100000, aMAIN.money);
		Assert.Equal((1f, 1f), (aMAIN.slf, aMAIN.slp));
		Assert.Equal(0, Played(GameObject.Find("ServiceFriction")) + Played(GameObject.Find("ServicePower")));
	}

	[Fact]
	public void ShopLabelsFollowPricesAndLevelsEachFrame()
	{
		Scenes.Services();
		Engine.Step();
		aMAIN.friction_price = 700;
		aMAIN.slf = 2.9f;
		aMAIN.money_stability = 25000;
		Engine.Step();
		var labels = new[] { "Price_Frictions", "Level_Friction", "Price_Power", "Level_Power", "Price_Stability", "Level_Stability" }
			.Select(n => GameObject.Find(n).GetComponent<Text>().text);
		// Expected: price 700, slf 2.9 shown as "2", and money_stability 25000 shown as "2.5".
		Assert.Equal("700 2 500 1 500 2.5", string.Join(" ", labels));
	}

	[Fact]
	public void LevelHudShowsCashDistanceRecordAndQualityScaledToTheScreen()
	{
		Screen.width = 960;
		aMAIN.money = 499;
		aMAIN.money_dtop = 20;
		Level();
		MoveCamera(12.5f);
		Engine.Step();
		var hud = new[] { "Gui_Money", "Gui_Distance", "Gui_Distance_top", "Gui_Quality", "Gui_Stability" }
			.Select(n => GameObject.Find(n).GetComponent<GUIText>()).ToArray();
		Assert.Equal(new[] { "Cash: 499 ", "Dist: 12 m", "Record: 20 m", "Quality" }, hud.Take(4).Select(g => g.text));
		// Expected sizes at a screen 960 wide, one per HUD text in the order above.
		Assert.Equal(new[] { 23, 22, 22, 22, 15 }, hud.Select(g => g.fontSize));
		Assert.DoesNotContain(hud, g => g.material.color == Color.red);
		aMAIN.money = 500;
		aMAIN.money_dtop = 0;
		MoveCamera(25);
		Engine.Step();
		// Worked: camera at 25 gives distance 25; with the record at 0 the record text follows the
		// run; cash 500 is expected to turn red where 499 did not.
		Assert.Equal(new[] { "Cash: 500 ", "Dist: 25 m", "Record: 25 m" }, hud.Take(3).Select(g => g.text));
		Assert.Equal(new[] { true, false, true, true }, hud.Take(4).Select(g => g.material.color == Color.red));
	}

	[Fact]
	public void PauseStopsTimeAndSavesAndTheNextPressResumes()
	{
		aMAIN.money = 30;
		aMAIN.almm = 2;
		aMAIN.money_dtop = 40;
		Level();
		MoveCamera(40);
		Engine.Step();
		var pauses = Find<Pauses>();
		pauses.gameObject.SendMessage("OnMouseDown");
		Assert.True(pauses.pausesbg.activeSelf);
		Assert.False(pauses.quiss.activeSelf || pauses.speedometr.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(aMAIN.paused);
		// The run of 40 ties the record of 40, so SaveDtop writes it along with cash and gems.
		Assert.Equal((30, 2, 40), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("almm"), PlayerPrefs.GetInt("money_dtop")));
		pauses.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(2, Played(pauses.click));
		Assert.False(pauses.pausesbg.activeSelf);
		Assert.True(pauses.quiss.activeSelf && pauses.speedometr.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.False(aMAIN.paused);
	}

	[Fact]
	public void PauseKeepsTheRecordWhenTheRunFallsShort()
	{
		aMAIN.money_dtop = 50;
		Level();
		MoveCamera(49);
		Engine.Step();
		Find<Pauses>().gameObject.SendMessage("OnMouseDown");
		Assert.Equal(50, aMAIN.money_dtop);
		// The -1 default shows the key was never written, since the constructor emptied the prefs:
		// a run of 49 below a record of 50 saves nothing.
		Assert.Equal(-1, PlayerPrefs.GetInt("money_dtop", -1));
	}

	[Fact]
	public void RestartSetsTimeBackAndReloadsTheLevel()
	{
		Level();
		Find<Pauses>().gameObject.SendMessage("OnMouseDown");
		var restart = Find<Menu_Restart>();
		// No Step between pause and restart: time and the paused flag are expected back at once,
		// with level_1's index asked for.
		restart.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(1, Played(restart.click));
		Assert.Equal(1, Time.timeScale);
		Assert.False(aMAIN.paused);
		Assert.Equal(Scenes.level_1, Application.levelAsked);
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(0, 0)]
	public void LevelMusicPlaysOnlyWhenSwitchedOn(int musics_sw, int played)
	{
		aMAIN.musics_sw = musics_sw;
		// aMAIN's Start already ran in the constructor and StartOnce skips started components, so
		// the musics_sw set here is not overwritten by a reload.
		Level();
		Assert.Equal(played, Played(GameObject.Find("Music_L1")));
	}

	[Fact]
	public void ExhaustEmitsWhileForwardIsHeld()
	{
		Level();
		var exhaust = GameObject.Find("PartC").GetComponent<ParticleSystem>();
		GameObject.Find("Forward").SendMessage("OnMouseDown");
		Engine.Step();
		Assert.True(exhaust.enableEmission);
		GameObject.Find("Forward").SendMessage("OnMouseUp");
		Engine.Step();
		Assert.False(exhaust.enableEmission);
	}

	[Theory]
	[InlineData(1f, false)]
	[InlineData(0f, true)]
	public void NewVersionNoticeLeavesAfterThreeSecondsUnlessTimeIsStopped(float timeScale, bool stays)
	{
		var notice = GameObject.Find("NewVersion");
		Time.timeScale = timeScale;
		// Two seconds then one more: at timeScale 1 the waits add up to three; at 0 Step takes
		// nothing off a wait, so the notice stays.
		Engine.Step(2);
		Assert.Contains(notice, Engine.objects);
		Engine.Step(1);
		Assert.Equal(stays, Engine.objects.Contains(notice));
	}

	[Fact]
	public void FirstRunLoadsDefaultsAndALaterStartLoadsWhatWasSaved()
	{
		Assert.Equal((0, 1, 500, 10000), (aMAIN.money, aMAIN.musics_sw, aMAIN.friction_price, aMAIN.money_stability));
		aMAIN.money = 120;
		aMAIN.almm = 3;
		Dist_cam.cd = 77;
		aMAIN.SaveMoney();
		aMAIN.SaveAlmm();
		// SaveDtop takes Dist_cam.cd as the record directly, without comparing it.
		aMAIN.SaveDtop();
		StartGame();
		Assert.Equal((120, 3, 77), (aMAIN.money, aMAIN.almm, aMAIN.money_dtop));
	}

	[Fact]
	public void DistanceCountsWholeMetresForwardSinceTheLevelStarted()
	{
		Scenes.Level();
		// No Step has run, so the first Step's Dist_cam.Start takes x 100 as its start; 112.9 then
		// gives (int)12.9 = 12.
		MoveCamera(100);
		Engine.Step();
		MoveCamera(112.9f);
		Engine.Step();
		Assert.Equal(12, Dist_cam.cd);
	}
}
