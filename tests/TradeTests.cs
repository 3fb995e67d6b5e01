/*
 * Covers the trading hub and the save: a new game and the play button, the save read back in a
 * later scene and in a second process, hub labels and price ranges, buying and selling with the
 * robbery roll, the bank, the next day and the game-over check. Tests either set statics directly
 * and read them back, or seed PlayerPrefs before building a Scene so that loading picks the values
 * up.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TradeTests : Play
{
	[Fact]
	public void NewGameResetsAndSavesThenLoadsStart()
	{
		foreach (string key in Saved)
		{
			PlayerPrefs.SetInt(key, 7);
		}
		Scene scene = new Scene("Datasc", "r", "NewGame");
		scene.Send("NewGame", "OnMouseDown");
		// Still loaded after 14 frames, Start is asked on the 15th.
		PlayUntil(scene, 0.25);
		// Day 0 turns into day 1 as r rolls the first prices.
		Assert.Equal(new[] { 1, 10, 0, 0, 0, 0, 0, 1, 0, 15, 0 }, SavedGame());
		Assert.Equal("Start", Application.levelAsked);
	}

	[Fact]
	public void PlayLoadsStartAndKeepsTheGame()
	{
		PlayerPrefs.SetInt("CASH", 70);
		Scene scene = new Scene("Datasc", "r", "PlayBtn");
		scene.Send("PlayBtn", "OnMouseDown");
		// No frame is played: the click asks for Start at once and the saved cash of 70 stays.
		Assert.Equal("Start", Application.levelAsked);
		Assert.Equal(70, Datasc.MyCash);
	}

	[Fact]
	public void SavedGameComesBackInTheNextSceneAndAfterARestart()
	{
		Scene scene = new Scene("Datasc", "r");
		// A first run, with no save, starts with the new-game cash, lifestyle and bullets.
		Assert.Equal(new[] { 10, 1, 15 }, new[] { Datasc.MyCash, Datasc.Bankroll, Datasc.Bullets });
		// One frame plays before the prices are read, and those prices must come back unchanged
		// from the save.
		scene.Wait(Frame);
		int[] game = { 6, 123, 1, 2, 3, 4, 5, 2, 3, 9, 40 };
		int[] prices = { r.Regsprice, r.Midsprice, r.Nugsprice, r.Hashprice, r.Brickprice };
		SetGame(game);
		// Two frames after the game is written into the statics it must be in the save, because
		// the statics and prices are zeroed next, so whatever the new Scene holds can only come
		// from the save.
		scene.Wait(2 * Frame);
		SetGame(new int[game.Length]);
		r.Regsprice = r.Midsprice = r.Nugsprice = r.Hashprice = r.Brickprice = 0;
		new Scene("Datasc", "r");
		Assert.Equal(game, new[] { r.Day, Datasc.MyCash, Datasc.MyRegs, Datasc.MyMids, Datasc.MyNugs, Datasc.MyHash, Datasc.MyBrick, Datasc.Bankroll, Datasc.MyGun, Datasc.Bullets, Datasc.Account });
		Assert.Equal(prices, new[] { r.Regsprice, r.Midsprice, r.Nugsprice, r.Hashprice, r.Brickprice });
		// A restart is the start run again, in the same working folder.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Example.dll")}\" Datasc r")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using Process game2 = Process.Start(start);
		// 0.02 s is 1.2 frames, which rounds to one; Show prints after it, and closing input ends
		// the example's read loop.
		game2.StandardInput.WriteLine("wait 0.02");
		game2.StandardInput.Close();
		string shown = game2.StandardOutput.ReadToEnd();
		game2.WaitForExit();
		Assert.Contains("Datasc.guiCash: $123", shown);
		Assert.Contains("Datasc.guiBank: $40", shown);
		Assert.Contains("r.guiDay: 6", shown);
		Assert.Contains($"r.guiBrickpr: {prices[4]}", shown);
	}

	/// <summary>
	/// Writes the eleven values, in Saved order, into the matching statics.
	/// </summary>
	static void SetGame(int[] game)
	{
		r.Day = game[0];
		Datasc.MyCash = game[1];
		Datasc.MyRegs = game[2];
		Datasc.MyMids = game[3];
		Datasc.MyNugs = game[4];
		Datasc.MyHash = game[5];
		Datasc.MyBrick = game[6];
		Datasc.Bankroll = game[7];
		Datasc.MyGun = game[8];
		Datasc.Bullets = game[9];
		Datasc.Account = game[10];
	}

	[Fact]
	public void HubShowsHoldingsTheDayAndPricesRolledOnlyOnDayZero()
	{
		PlayerPrefs.SetInt("CASH", 25);
		PlayerPrefs.SetInt("ACCOUNT", 30);
		PlayerPrefs.SetInt("REGS", 2);
		PlayerPrefs.SetInt("BRICK", 1);
		PlayerPrefs.SetInt("BULLETS", 12);
		Scene scene = new Scene("Datasc", "r");
		scene.Wait(Frame);
		Datasc data = (Datasc)scene.scripts[0];
		r trader = (r)scene.scripts[1];
		// Cash and bank carry a dollar sign, grams carry " g", bricks and bullets are bare counts.
		Assert.Equal(new[] { "$25", "$30", "2 g", "0 g", "1", "12" }, new[] { data.guiCash.text, data.guiBank.text, data.guiRegs.text, data.guiHash.text, data.guiBrick.text, data.guiBullets.text });
		Assert.Equal("1", trader.guiDay.text);
		// Rolled prices must fall in these ranges, both ends included: 2 to 8, 9 to 19, 20 to 54,
		// 55 to 139 and 400 to 1199.
		Assert.InRange(int.Parse(trader.guiRegspr.text), 2, 8);
		Assert.InRange(int.Parse(trader.guiMidspr.text), 9, 19);
		Assert.InRange(int.Parse(trader.guiNugspr.text), 20, 54);
		Assert.InRange(int.Parse(trader.guiHashpr.text), 55, 139);
		Assert.InRange(int.Parse(trader.guiBrickpr.text), 400, 1199);
		// A game under way keeps its saved prices.
		PlayerPrefs.SetInt("DAY", 5);
		PlayerPrefs.SetInt("REGSPRICE", 1);
		scene = new Scene("Datasc", "r");
		scene.Wait(Frame);
		Assert.Equal("1", ((r)scene.scripts[1]).guiRegspr.text);
		Assert.Equal("5", ((r)scene.scripts[1]).guiDay.text);
	}

	[Theory]
	[InlineData("Buyregs", "Sellregs", "Regsprice", "MyRegs")]
	[InlineData("Buymids", "Sellmids", "Midsprice", "MyMids")]
	[InlineData("Buynugs", "Sellnugs", "Nugsprice", "MyNugs")]
	[InlineData("Buyhash", "Sellhash", "Hashprice", "MyHash")]
	[InlineData("BuyBrick", "SellBrick", "Brickprice", "MyBrick")]
	public void TradesMoveCashAndStockAtThePriceUnlessShortOrRobbed(string buy, string sell, string price, string stock)
	{
		Scene scene = new Scene("Datasc", "r", buy, sell);
		scene.Wait(Frame);
		int cost = (int)typeof(r).GetField(price).GetValue(null);
		FieldInfo held = typeof(Datasc).GetField(stock);
		Func<int[]> holding = () => new[] { Datasc.MyCash, (int)held.GetValue(null) };
		// Cash is exactly one unit's price; with r.robchance at 4 the trades go through, and at 3
		// both buttons ask for Ready instead, leaving cash and stock as they were.
		Datasc.MyCash = cost;
		r.robchance = 4;
		scene.Send(buy, "OnMouseDown");
		Assert.Equal(new[] { 0, 1 }, holding());
		// With no cash left the second buy does nothing, and likewise the second sell with no
		// stock.
		scene.Send(buy, "OnMouseDown");
		Assert.Equal(new[] { 0, 1 }, holding());
		scene.Send(sell, "OnMouseDown");
		Assert.Equal(new[] { cost, 0 }, holding());
		scene.Send(sell, "OnMouseDown");
		Assert.Equal(new[] { cost, 0 }, holding());
		// Each sound plays once, on the second script's object.
		Assert.Equal(new[] { "buysound", "sellsound" }, scene.scripts[1].audio.played);
		held.SetValue(null, 1);
		r.robchance = 3;
		foreach (string button in new[] { buy, sell })
		{
			Application.levelAsked = null;
			scene.Send(button, "OnMouseDown");
			Assert.Equal("Ready", Application.levelAsked);
			Assert.Equal(new[] { cost, 1 }, holding());
		}
	}

	[Theory]
	[InlineData("Dp_1", "Wd1", 1)]
	[InlineData("Dp10", "Wd10", 10)]
	[InlineData("Dp100", "Wd100", 100)]
	[InlineData("Dp1k", "Wd1k", 1000)]
	public void BankMovesOnlyWholeAmounts(string deposit, string withdrawal, int amount)
	{
		Scene scene = new Scene("Datasc", "r", deposit, withdrawal);
		// For Dp100: 99 cash deposits nothing and 100 moves all of it; 99 in the account withdraws
		// nothing and 100 comes back whole.
		Datasc.MyCash = amount - 1;
		scene.Send(deposit, "OnMouseDown");
		Assert.Equal(0, Datasc.Account);
		Datasc.MyCash = amount;
		scene.Send(deposit, "OnMouseDown");
		Assert.Equal(new[] { 0, amount }, new[] { Datasc.MyCash, Datasc.Account });
		Datasc.Account = amount - 1;
		scene.Send(withdrawal, "OnMouseDown");
		Assert.Equal(new[] { 0, amount - 1 }, new[] { Datasc.MyCash, Datasc.Account });
		Datasc.Account = amount;
		scene.Send(withdrawal, "OnMouseDown");
		Assert.Equal(new[] { amount, 0 }, new[] { Datasc.MyCash, Datasc.Account });
	}

	[Fact]
	public void NextDayRerollsPricesAndEndsInReadyOnALowRollOrGameoverOnDayThirty()
	{
		Scene scene = new Scene("Datasc", "r", "Nextday");
		scene.Wait(Frame);
		r.Regsprice = 0;
		// Worth under 200 is never robbed.
		scene.Send("Nextday", "OnMouseDown");
		Assert.Equal(2, r.Day);
		// Prices are rolled again only after a frame, so Regsprice goes from 0 back into 2 to 8.
		scene.Wait(Frame);
		Assert.InRange(r.Regsprice, 2, 8);
		r.Day = 29;
		scene.Send("Nextday", "OnMouseDown");
		// Day 29 asks for nothing at the click; Gameover comes with the following frame.
		Assert.Null(Application.levelAsked);
		scene.Wait(Frame);
		Assert.Equal("Gameover", Application.levelAsked);
		scene = new Scene("Datasc", "r", "Nextday");
		Datasc.MyWorth = 200;
		// With worth 200, each click must end in Ready exactly when robchance is 4 or less; the
		// day limit of 2000 bounds the loop.
		while (Application.levelAsked == null && r.Day < 2000)
		{
			scene.Send("Nextday", "OnMouseDown");
			Assert.True(r.robchance <= 4 == (Application.levelAsked == "Ready"));
		}
		Assert.Equal("Ready", Application.levelAsked);
	}

	[Fact]
	public void GameOverCheckEndsOnlyABrokeGameAndDeletegameDropsTheSave()
	{
		PlayerPrefs.SetInt("DAY", 9);
		PlayerPrefs.SetInt("CASH", 0);
		PlayerPrefs.SetInt("ACCOUNT", 5);
		// Cash 0 with 5 in the account keeps the game going, while 4 ends it.
		new Scene("Datasc").Send("Datasc", "GameOverCheck");
		Assert.Null(Application.levelAsked);
		// Bricks are not counted.
		PlayerPrefs.SetInt("ACCOUNT", 4);
		PlayerPrefs.SetInt("BRICK", 2);
		Scene scene = new Scene("Datasc");
		scene.Send("Datasc", "GameOverCheck");
		Assert.Equal("Gameover", Application.levelAsked);
		// The day must be back at 0, and Deletegame then leaves every saved key at 0.
		Assert.Equal(0, r.Day);
		scene.Send("Datasc", "Deletegame");
		Assert.Equal(new int[Saved.Length], SavedGame());
	}
}
