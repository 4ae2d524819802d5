/*
 * Drives the running scene through typed taps and waits, then checks the shared static run state,
 * the live objects and the screen text that each command returns. Each test starts a fresh game
 * from the menu with every track section on its flat layout, then swaps in the layout it needs:
 * layout 3 brings an enemy, layout 4 a trap and layout 5 a bridge. Waits advance game time, so
 * each assertion's timing is worked out from the waits that come before it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play {
	[Fact]
	public void RunStartsFreshAndTheCameraRunnerAndTrackMoveOn () {
		// Spoiled values from an earlier run; starting a game has to reset them to 3 lives and 0
		// coins.
		Runner_Attribute.Runner_LifeNum = 0;
		Runner_Attribute.Money_number = 9;
		StartGame();
		Assert.Equal(3, Runner_Attribute.Runner_LifeNum);
		Assert.Equal(0, Runner_Attribute.Money_number);
		float camera = Camera.position.x;
		string screen = Do("wait 1");
		// The camera advances 4.5 units in one second, which matches the normal Now_AllSpeed
		// checked in the dash tests, and the runner stays 1 unit behind it.
		Assert.Equal(camera + 4.5f, Camera.position.x, 1);
		Assert.Equal(Camera.position.x - 1, Runner.position.x, 1);
		// The distance shown is the runner's whole x plus 15; for example, x 10.3 shows 25.
		Assert.Contains("Distance: 距离得分：" + ((int)Runner.position.x + 15), screen);
		// Putting the runner 3 units behind its usual place makes it speed up to 6.5 to catch up
		// with the camera.
		Runner.position = new Vector3(Camera.position.x - 3, 0.5f, 0);
		Do("wait 0.1");
		Assert.Equal(6.5f, Get<user_move>("run_0").Runner_speed);
		Do("wait 7");
		// After about eight seconds of running, the first background and track section have been
		// moved ahead to these fixed x positions, and the section has picked exactly one layout to
		// show.
		Assert.Equal(60, Obj("Background1").transform.position.x);
		Assert.Equal(125, Obj("plan1").transform.position.x);
		Assert.Single(Get<plan2_random>("plan1").thisPlan_child, layout => layout.activeSelf);
	}

	[Fact]
	public void BridgeBouncesBetweenZeroAndItsRange () {
		StartGame();
		Layout(5, 6);
		Transform bridge = Obj("plan5map_06").transform.FindChild("bridge");
		List<float> heights = new List<float>();
		// 260 steps of 0.02 seconds cover 5.2 seconds, which is long enough to see the bridge
		// reach both ends of its swing.
		for (int frame = 0; frame < 260; frame++) {
			Do("wait 0.02");
			heights.Add(bridge.position.y);
		}
		Assert.InRange(heights.Max(), 1, 1.02f);
		Assert.InRange(heights.Min(), -0.02f, -0.001f);
	}

	[Fact]
	public void JumpGoesUpAndLandsBeforeTheNext () {
		StartGame();
		Do("wait 0.5");
		Do("click Jump");
		Do("wait 0.3");
		Assert.True(Runner.position.y > 1.2f);
		Do("wait 1.5");
		// Ground height is 0.5, compared to two decimals; 1.8 seconds after the jump the runner
		// has landed and can jump again.
		Assert.Equal(0.5f, Runner.position.y, 2);
		Do("click Jump");
		Do("wait 0.3");
		Assert.True(Runner.position.y > 1.2f);
	}

	[Fact]
	public void SecondJumpBeforeLandingIsRefused () {
		StartGame();
		Do("wait 0.5");
		Do("click Jump");
		Do("wait 0.3");
		// This second tap comes while the runner is still in the air, so if it were accepted the
		// runner would climb above 2.5.
		Do("click Jump");
		Do("wait 0.5");
		Assert.True(Runner.position.y < 2.5f);
	}

	[Fact]
	public void DashSpeedsUpAndClearsEnemiesForThreeSecondsThenCoolsDown () {
		StartGame();
		GameObject enemy = Enemy(1, 1.5f);
		Do("click Dash");
		Assert.False(Obj("Dash").activeSelf);
		Do("wait 0.5");
		Assert.True(Runner_Attribute.IS_dash);
		// While dashing, the speed rises from 4.5 to 6.5, and the enemy is cleared without costing
		// a life.
		Assert.Equal(6.5f, Runner_Attribute.Now_AllSpeed);
		Assert.False(enemy.activeSelf);
		Assert.Equal(3, Runner_Attribute.Runner_LifeNum);
		// At 3.2 seconds the three-second dash has ended, but the Dash button stays hidden until
		// its cooldown is over, which happens within 5.2 seconds.
		Do("wait 2.7");
		Assert.False(Runner_Attribute.IS_dash);
		Assert.Equal(4.5f, Runner_Attribute.Now_AllSpeed);
		Assert.False(Obj("Dash").activeSelf);
		Do("wait 2");
		Assert.True(Obj("Dash").activeSelf);
	}

	[Fact]
	public void DashIsRefusedWhilePausedOrFlying () {
		StartGame();
		Do("click Pause");
		Do("click Dash");
		Do("click Pause");
		Do("click Fly");
		Do("click Dash");
		// Neither the tap while paused nor the tap while flying starts a dash, so the runner still
		// reports that it can dash.
		Assert.True(Get<user_move>("run_0").CanBeDash);
		Assert.False(Get<user_move>("run_0").Runner_is_dash);
	}

	[Fact]
	public void FlyUsesOneFlightOfFiveSecondsHighAndFast () {
		StartGame();
		Do("click Fly");
		// The default stock of 3 flights drops to 2 as soon as Fly is tapped, and the new count
		// shows on screen.
		Assert.Equal(2, PlayerPrefs.GetInt("FlyTimes"));
		Assert.Contains("Fly_count: X2", Do("wait 1"));
		// The runner flies at height 2.5 with dash speed for five seconds; at 5.2 seconds it is
		// back to normal speed, and by 6.2 it has landed.
		Assert.Equal(2.5f, Runner.position.y);
		Assert.True(Runner_Attribute.IS_dash);
		Assert.Equal(6.5f, Runner_Attribute.Now_AllSpeed);
		Do("wait 4.2");
		Assert.False(Runner_Attribute.IS_dash);
		Assert.Equal(4.5f, Runner_Attribute.Now_AllSpeed);
		Do("wait 1");
		Assert.Equal(0.5f, Runner.position.y, 2);
	}

	[Fact]
	public void ItemsWithNoneLeftOpenTheShopPrompt () {
		Save("FlyTimes", 0);
		Save("AttractMoneyTimes", 0);
		Save("AddLife_Times", 0);
		StartGame();
		// The enemy hit leaves the runner with two lives before the items are tapped.
		Enemy(1, 1.5f);
		Do("wait 0.5");
		foreach (string item in new[] { "Fly", "Magnet", "AddLife" }) {
			Do("click " + item);
			// With a stock of zero, each item opens the shop prompt and stops time; closing the
			// prompt sets the time scale back to 1.
			Assert.True(Obj("Prompt").activeSelf);
			Assert.Equal(0, Time.timeScale);
			Do("click Prompt_Close");
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void AttackBoxClearsEnemiesForOneAndAHalfSeconds () {
		StartGame();
		GameObject enemy = Enemy(1, 1);
		// The enemy is lifted off the ground to height 1.45, and the attack box still clears it
		// within 0.1 seconds.
		enemy.transform.position = new Vector3(enemy.transform.position.x, 1.45f, 0);
		Do("click Attack");
		Assert.True(Obj("AttBox").activeSelf);
		Assert.True(Runner_Attribute.IS_dash);
		Do("wait 0.1");
		Assert.False(enemy.activeSelf);
		Do("wait 1.5");
		// At 1.6 seconds the 1.5-second box and its dash have both ended.
		Assert.False(Obj("AttBox").activeSelf);
		Assert.False(Runner_Attribute.IS_dash);
	}

	[Fact]
	public void AttackIsRefusedWhileABoxShowsOrDashIsOn () {
		StartGame();
		Do("click Attack");
		Do("wait 1");
		// This tap comes at 1 second, while the first box still shows. Because the box is gone by
		// 1.6 seconds, the second tap did not start a new one.
		Do("click Attack");
		Do("wait 0.6");
		Assert.False(Obj("AttBox").activeSelf);
		Do("click Dash");
		Do("click Attack");
		Assert.False(Obj("AttBox").activeSelf);
	}

	[Fact]
	public void MagnetPullsCoinsWithinFiveUnitsForThreeSeconds () {
		StartGame();
		Transform coin = Obj("plan1map_01").transform.FindChild("coin");
		Assert.Contains("Magnet_count: X4", Do("click Magnet"));
		// This spot is 3 ahead and 3.5 above the ground height of 0.5, so it is about 4.6 units
		// away, which is inside the five-unit pull.
		coin.position = new Vector3(Runner.position.x + 3, 4, 0);
		Do("wait 0.5");
		Assert.False(coin.renderer.enabled);
		// At 3.1 seconds the three-second magnet has worn off.
		Do("wait 2.6");
		Assert.False(Runner_Attribute.Attract_money);
	}

	[Fact]
	public void MagnetIsIgnoredWhilePaused () {
		StartGame();
		Do("click Pause");
		// The stock stays at its default of 5, and no prompt opens.
		Assert.Contains("Magnet_count: X5", Do("click Magnet"));
		Assert.False(Runner_Attribute.Attract_money);
		Assert.False(Obj("Prompt").activeSelf);
	}

	[Fact]
	public void AddLifeGivesBackALifeBelowThree () {
		StartGame();
		Do("click AddLife");
		// A tap at full lives does not use up a potion, so the stock stays at 3.
		Assert.Equal(3, PlayerPrefs.GetInt("AddLife_Times"));
		Enemy(1, 1.5f);
		Do("wait 0.5");
		Assert.Equal(2, Runner_Attribute.Runner_LifeNum);
		// A tap at two lives uses one potion, taking the stock from 3 to 2, and brings the lives
		// back to 3.
		Assert.Contains("AddLife_count: X2", Do("click AddLife"));
		Assert.Equal(3, Runner_Attribute.Runner_LifeNum);
	}

	[Fact]
	public void CoinsAreCollectedAndComeBackAheadOnceLeftBehind () {
		StartGame();
		Transform coin = Obj("plan1map_01").transform.FindChild("coin");
		// After 2.5 seconds on the flat layout, the coin score is 10 and 5 coins have been
		// collected, and the last sound played on the camera is the coin sound.
		Assert.Contains("Coin_score: 金币得分：10", Do("wait 2.5"));
		Assert.Equal(5, Runner_Attribute.Money_number);
		Assert.False(coin.renderer.enabled);
		Assert.Equal("money", Camera.audio.lastPlayed.name);
		Do("wait 2");
		Assert.True(coin.renderer.enabled);
		// Once the runner has left the hidden coin behind, the coin shows again further along the
		// track at x 44.
		Assert.Equal(44, coin.position.x, 1);
	}

	[Fact]
	public void EnemyCostsALifeAndVanishesAndTheLifeBarFollows () {
		StartGame();
		GameObject enemy = Enemy(1, 1.5f);
		Do("wait 0.5");
		Assert.Equal(2, Runner_Attribute.Runner_LifeNum);
		Assert.False(enemy.activeSelf);
		Assert.Equal("runbykill", Get<Animator>("run_0").lastTrigger);
		// With two lives left, the life bar's clip offset has moved to 170.
		Assert.Equal(170, Get<UIPanel>("Life_bar").clipOffset.x);
	}

	[Fact]
	public void HitDuringTheGraceTimeCostsNoLife () {
		StartGame();
		Enemy(1, 1.5f);
		Do("wait 0.5");
		GameObject second = Enemy(2, 1.5f);
		Do("wait 0.5");
		// The second enemy, hit 0.5 seconds after the first, still vanishes but costs no life; the
		// hit at 3 seconds costs one.
		Assert.False(second.activeSelf);
		Assert.Equal(2, Runner_Attribute.Runner_LifeNum);
		Do("wait 2");
		Enemy(3, 1.5f);
		Do("wait 0.5");
		Assert.Equal(1, Runner_Attribute.Runner_LifeNum);
	}

	[Fact]
	public void TrapVanishesItsTimeAfterTheRunnerTouchesIt () {
		StartGame();
		Layout(1, 4);
		GameObject trap = Obj("plan1map_04").transform.FindChild("trap").gameObject;
		// The trap sits 1 unit ahead, low on the track. It is still there at 0.5 seconds and gone
		// by 1.3 seconds.
		trap.transform.position = new Vector3(Runner.position.x + 1, -0.25f, 0);
		Do("wait 0.5");
		Assert.True(trap.activeSelf);
		Do("wait 0.8");
		Assert.False(trap.activeSelf);
	}

	[Fact]
	public void PauseStopsAndResumesAndLeavesForTheMenu () {
		StartGame();
		Do("click Pause");
		Assert.True(Obj("Pause_panel").activeSelf);
		// The Pause button's sprite switches to "begin" while paused and back to "stop" when play
		// resumes.
		Assert.Equal("begin", Get<UISprite>("Pause").spriteName);
		float camera = Camera.position.x;
		Do("wait 1");
		// Time is stopped, so a one-second wait leaves the camera where it was.
		Assert.Equal(camera, Camera.position.x);
		Do("click Pause");
		Assert.Equal("stop", Get<UISprite>("Pause").spriteName);
		Assert.False(Obj("Pause_panel").activeSelf);
		Do("click Pause");
		Do("click Resume");
		Assert.False(Obj("Pause_panel").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Do("click Pause");
		Do("click Pause_Menu");
		Do("wait 0.1");
		// Leaving for the menu also sets the time scale back to 1.
		Assert.Equal("Menu", Host.Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseIsIgnoredWhileDeadOrWhileTheShopPromptIsOpen () {
		Save("FlyTimes", 0);
		StartGame();
		Do("click Fly");
		// With the shop prompt open, time is already stopped, and this Pause tap leaves it
		// stopped.
		Do("click Pause");
		Assert.Equal(0, Time.timeScale);
		Do("click Prompt_Close");
		Die();
		Do("click Pause");
		Assert.False(Obj("Pause_panel").activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void DeathShowsTheScoresAndReviveFliesOnWithThreeLives () {
		StartGame();
		Do("wait 1");
		Die();
		string screen = Do("wait 0.1");
		Assert.Contains("Death_total: " + Runner_defen.ZONGdef, screen);
		// A fresh save has 3 revives left, and the death screen shows that count.
		Assert.Contains("Relive_times: 剩余(3)次", screen);
		Do("click Revive");
		Assert.False(Runner_Attribute.Runner_is_dealth);
		Assert.Equal(Camera.position.x - 1, Runner.position.x);
		// Reviving uses a revive, taking it from 3 to 2, but not a flight, which stays at 3. Even
		// so, the runner comes back flying at height 2.5.
		Assert.Equal(new[] { 2, 3 }, new[] { PlayerPrefs.GetInt("ReliveTimes"), PlayerPrefs.GetInt("FlyTimes") });
		Do("wait 0.5");
		Assert.Equal(2.5f, Runner.position.y);
		Assert.False(Obj("Death_panel").activeSelf);
	}

	[Fact]
	public void NoLivesLeftOrFallingBehindTheCameraAlsoKill () {
		StartGame();
		Runner_Attribute.Runner_LifeNum = 0;
		Do("wait 0.1");
		Assert.True(Obj("Death_panel").activeSelf);
		Do("click Revive");
		// Being 11 units behind the camera also counts as death, even while in the air.
		Runner.position = new Vector3(Camera.position.x - 11, 2.5f, 0);
		Do("wait 0.1");
		Assert.True(Runner_Attribute.Runner_is_dealth);
	}

	[Fact]
	public void ReviveWithNoneLeftOpensThePrompt () {
		Save("ReliveTimes", 0);
		StartGame();
		Die();
		Do("click Revive");
		Assert.True(Obj("Prompt").activeSelf);
		Assert.True(Runner_Attribute.Runner_is_dealth);
	}

	[Fact]
	public void PlayAgainAndMenuStoreTheRunFirst () {
		Save("MoneyNum", 100);
		StartGame();
		Do("wait 2.5");
		Die();
		int total = Runner_defen.ZONGdef;
		float distance = Runner.position.x + 15;
		Do("click PlayAgain");
		Do("wait 0.1");
		Assert.Equal("game", Host.Scene);
		// The saved coins become 100 plus the 5 collected. The best score and the longest
		// distance, which is the runner's x plus 15, are stored before the scene reloads.
		Assert.Equal(new[] { 105, total }, new[] { PlayerPrefs.GetInt("MoneyNum"), PlayerPrefs.GetInt("Hightest") });
		Assert.Equal(distance, PlayerPrefs.GetFloat("Longest"));
		Die();
		// The second run ends right after it starts, and the stored best stays at the first run's
		// total.
		Do("click Death_Menu");
		Do("wait 0.1");
		Assert.Equal("Menu", Host.Scene);
		Assert.Equal(total, PlayerPrefs.GetInt("Hightest"));
	}

	[Fact]
	public void QuitStoresTheRunAndExits () {
		StartGame();
		Do("wait 2.5");
		Die();
		Do("click Quit");
		Assert.True(Host.HasQuit);
		// The preferences file on disk holds one tab-separated line per key, here with the 5 coins
		// from the run.
		Assert.Contains("MoneyNum\tint\t5", File.ReadAllText(PlayerPrefs.FilePath));
	}

	[Fact]
	public void PromptLeadsToTheShopAndBackIntoTheGame () {
		Save("FlyTimes", 0);
		StartGame();
		Do("click Fly");
		// Opening the shop from the prompt shows the coin count of 0 and closes the prompt.
		Assert.Contains("Coins: 金币数:0", Do("click GotoShop"));
		Assert.False(Obj("Prompt").activeSelf);
		Do("click Shop_Return");
		Assert.False(Obj("Shop_window").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Runner_Attribute.Game_is_stop);
	}

	[Fact]
	public void CornerButtonsFitTheScreenRatio () {
		StartGame();
		// At 1280 by 720 the left corner anchor sits at -15.3, and at 1200 by 800 it moves in to
		// -14.8.
		Assert.Equal(-15.3f, Obj("Left_anchor").transform.localPosition.x);
		StartGame(1200, 800);
		Assert.Equal(-14.8f, Obj("Left_anchor").transform.localPosition.x);
	}
}
