/*
 * Launches the menu scene and checks its first-launch defaults, its fitting to the screen ratio,
 * the leaderboard and settings panels, the shop with items and billed coin packs, and the Start,
 * More and Exit buttons. Each test clicks through typed taps and reads the stored preferences and
 * the returned screen text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void LaunchStoresDefaultsKeepsSavedValuesAndCountsMenuLoads () {
		Save("MoneyNum", 50);
		Launch();
		// Each missing key gets its default, while the saved 50 coins are kept, and the menu load
		// counter starts at 1.
		Assert.Equal(new[] { 3, 3, 3, 50, 0, 5, 1 }, new[] { "ReliveTimes", "FlyTimes", "AddLife_Times", "MoneyNum", "Hightest", "AttractMoneyTimes", "MenuLoadTimes" }.Select(PlayerPrefs.GetInt));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("GameSound"));
		Assert.True(PlayerPrefs.HasKey("Longest"));
		Assert.All(new[] { "Start", "Leaderboard", "Shop", "Settings", "Exit" }, name => Assert.True(Obj(name).activeSelf));
		// At 1280 by 720 the background is stretched to 1.11.
		Assert.Equal(1.11f, Obj("Background").transform.localScale.x);
		Launch();
		Assert.Equal(2, PlayerPrefs.GetInt("MenuLoadTimes"));
	}

	[Fact]
	public void MenuFitsOtherScreenRatios () {
		Launch(1280, 800);
		// At 1280 by 800 the button list shifts to 65 and the background is not stretched. At 1200
		// by 800 the list moves to 30 and shrinks to 0.9.
		Assert.Equal(65, Obj("ButtonList").transform.localPosition.x);
		Assert.Equal(1, Obj("Background").transform.localScale.x);
		Launch(1200, 800);
		Assert.Equal(30, Obj("ButtonList").transform.localPosition.x);
		Assert.Equal(0.9f, Obj("ButtonList").transform.localScale.x);
	}

	[Fact]
	public void LeaderboardShowsTheBestScoreAndCloses () {
		Save("Hightest", 120);
		Launch();
		Assert.Contains("Highest: 120", Do("click Leaderboard"));
		Assert.False(Obj("Start").activeSelf);
		Do("click BillBoard_Close");
		Assert.False(Obj("BillBoard_panel").activeSelf);
		Assert.True(Obj("Start").activeSelf);
	}

	[Fact]
	public void SettingsSetTheVolumeAndTheNextLaunchBringsItBack () {
		Launch();
		Do("click Settings");
		Assert.Equal(0.5f, Get<UISlider>("Volume").value);
		Do("slide Volume 0.8");
		Assert.Equal(0.8f, AudioListener.volume);
		Do("click SetGame_Close");
		Assert.False(Obj("SetGame_panel").activeSelf);
		// Exit saves the preferences, so the next launch applies the 0.8 volume again.
		Do("click Exit");
		Launch();
		Assert.Equal(0.8f, AudioListener.volume);
		Do("click Settings");
		Assert.Equal(0.8f, Get<UISlider>("Volume").value);
	}

	[Fact]
	public void ShopSellsItemsForCoins () {
		Save("MoneyNum", 1600);
		Launch();
		Assert.Contains("Coins: 金币数:1600", Do("click Shop"));
		Assert.Contains("Message: 购买成功", Do("click BuyRelive"));
		Do("click BuyFly");
		Do("click BuyLife");
		string screen = Do("click BuyMagnet");
		Assert.Contains("Coins: 金币数:0", screen);
		// The 1600 coins buy exactly one of each item, and each purchase adds three to its stock,
		// for example 5 magnets become 8.
		Assert.Contains("Items: 复活：6次|飞行：6次|磁铁：8次|血瓶：6个", screen);
		Assert.Contains("Message: 购买成功", screen);
		Do("click Shop_Close");
		Assert.False(Obj("Shop_panel").activeSelf);
	}

	[Fact]
	public void ShopRefusesEveryItemWithTooFewCoins () {
		Save("MoneyNum", 199);
		Launch();
		Do("click Shop");
		// 199 coins is too few for every item, so each price is at least 200.
		foreach (string item in new[] { "BuyRelive", "BuyFly", "BuyLife", "BuyMagnet" })
			Assert.Contains("Message: 金币不足", Do("click " + item));
		// Waiting 0 seconds returns the screen text without moving time on; the stocks and the
		// coins are left untouched.
		Assert.Contains("Items: 复活：3次|飞行：3次|磁铁：5次|血瓶：3个", Do("wait 0"));
		Assert.Equal(199, PlayerPrefs.GetInt("MoneyNum"));
	}

	[Fact]
	public void CoinPacksGoThroughBillingAndOnlyPaidOnesAddCoins () {
		Launch();
		Assert.Contains("Price: 3000", Do("click Shop"));
		Do("click Pack2");
		// Until billing answers that the pack was paid for, a tap adds no coins and the
		// pending-purchase flag is cleared.
		Assert.Equal(0, PlayerPrefs.GetInt("MoneyNum"));
		Assert.False(IAPTools.isNowBuying);
		MMBilling.AnswersPaid = true;
		try {
			Do("click Pack2");
			Assert.Equal(110, PlayerPrefs.GetInt("MoneyNum"));
			Do("click Pack1");
			// Pack2 adds 110 coins and Pack1 adds 10, after which the Pack1 button is hidden.
			Assert.Equal(120, PlayerPrefs.GetInt("MoneyNum"));
			Assert.False(Obj("Pack1").activeSelf);
			Assert.False(IAPTools.isNowBuying);
		} finally {
			// The billing answer is shared static state, so it is always reset here, even if the
			// test fails.
			MMBilling.AnswersPaid = false;
		}
	}

	[Fact]
	public void PackTapWhileAPurchaseIsPendingIsIgnored () {
		Launch();
		Do("click Shop");
		MMBilling.AnswersPaid = true;
		IAPTools.isNowBuying = true;
		try {
			// While the flag says a purchase is pending, a paid pack adds nothing.
			Do("click Pack3");
			Assert.Equal(0, PlayerPrefs.GetInt("MoneyNum"));
		} finally {
			MMBilling.AnswersPaid = false;
			IAPTools.isNowBuying = false;
		}
	}

	[Fact]
	public void MoreGamesOpensTheOperatorsList () {
		Launch();
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// Console output is captured to catch the printed request for more games, and the real
		// writer is put back even on failure.
		Console.SetOut(output);
		try {
			Do("click More");
		} finally {
			Console.SetOut(console);
		}
		Assert.Contains("more games", output.ToString());
	}

	[Fact]
	public void ExitSavesAndQuits () {
		Launch();
		PlayerPrefs.SetInt("MoneyNum", 7);
		Do("click Exit");
		Assert.True(Host.HasQuit);
		Assert.Contains("MoneyNum\tint\t7", File.ReadAllText(PlayerPrefs.FilePath));
	}

	[Fact]
	public void StartShowsTheLoadingPanelForFourSecondsThenLoadsTheGame () {
		Launch();
		Do("click Start");
		Assert.False(Obj("Start").activeSelf);
		Assert.True(Obj("LoadGame_panel").activeSelf);
		float bar = Obj("LoadBar").transform.localPosition.x;
		Do("wait 3.9");
		Assert.Equal("Menu", Host.Scene);
		// At 3.9 seconds the menu is still shown while the loading bar moves along; the game scene
		// loads by 4.1 seconds.
		Assert.True(Obj("LoadBar").transform.localPosition.x > bar);
		Do("wait 0.2");
		Assert.Equal("game", Host.Scene);
	}
}
