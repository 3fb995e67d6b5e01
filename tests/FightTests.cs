/*
 * Plays the fight scenes as the example does, by sending clicks and waiting whole frames, and
 * checks the level each asks for, the sounds, the robber's health and the bullets and cash left.
 * Play's constructor clears the saved keys and resets the round statics, so each test seeds only
 * the keys it needs. PlayUntil asserts the scene is still loaded one frame before its deadline, so
 * those checks pin the frame a level is asked on, not only that one is asked.
 */
using UnityEngine;
using Xunit;

public class FightTests : Play
{
	[Fact]
	public void CountdownLoadsGetawayAfterTwoHundredFrames()
	{
		Scene scene = new Scene("Counter");
		// Wait rounds to 200 frames, the scene must still be loaded after them, and frame 201 must
		// ask for Getaway.
		PlayUntil(scene, 201 * Frame);
		Assert.Equal("Getaway", Application.levelAsked);
	}

	[Fact]
	public void RobberTakesHitsAndMissesAndFallsToTheKill()
	{
		PlayerPrefs.SetInt("BANKROLL", 2);
		PlayerPrefs.SetInt("BULLETS", 15);
		Scene scene = new Scene("Datasc", "r", "runner", "Miss");
		// Scene keeps scripts in the order of its arguments, so index 2 is runner and index 3 is
		// Miss.
		runner robber = (runner)scene.scripts[2];
		scene.Wait(Frame);
		Assert.Equal("140%", robber.guiHealth.text);
		scene.Send("runner", "OnMouseDown");
		// The click that hit the robber is not also a miss.
		scene.Send("Miss", "OnMouseDown");
		// The hit leaves health at 128 and costs one of the 15 bullets, and the Miss click
		// straight after it costs none.
		Assert.Equal(new[] { 128, 14 }, new[] { robber.health, Datasc.Bullets });
		Assert.Equal(new[] { "shoot", "hitsound" }, robber.audio.played);
		scene.Wait(Frame);
		scene.Send("Miss", "OnMouseDown");
		Assert.Equal(13, Datasc.Bullets);
		Assert.Equal(new[] { "shoot", "miss" }, scene.scripts[3].audio.played);
		robber.health = 12;
		scene.Send("runner", "OnMouseDown");
		scene.Wait(Frame);
		Assert.Equal("Gothim", Application.levelAsked);
	}

	[Fact]
	public void RobberTakesTheCashWhenTheBulletsOrTheTimeRunOut()
	{
		PlayerPrefs.SetInt("BANKROLL", 1);
		PlayerPrefs.SetInt("CASH", 300);
		PlayerPrefs.SetInt("BULLETS", 0);
		Scene scene = new Scene("Datasc", "r", "runner", "Miss");
		scene.Send("Miss", "OnMouseDown");
		Assert.Equal(new[] { "Empty" }, scene.scripts[3].audio.played);
		scene.Wait(0.2);
		// The robber keeps running while the empty gun ends the round.
		Assert.Equal("Image_02", Image(scene, "runner").texture.name);
		// Frames so far are 12 for 0.2 s, then 78 for 1.3 s, so the round is loaded at frame 90
		// and asks for Gotaway on frame 91, taking the saved cash.
		PlayUntil(scene, 1.3 + Frame);
		Assert.Equal("Gotaway", Application.levelAsked);
		Assert.Equal(0, PlayerPrefs.GetInt("CASH"));
		PlayerPrefs.SetInt("BULLETS", 15);
		PlayerPrefs.SetInt("CASH", 300);
		scene = new Scene("Datasc", "r", "runner", "Miss");
		// Without clicks the time runs out: the round is loaded for 2099 frames and asks for
		// Gotaway on frame 2100.
		PlayUntil(scene, 2100 * Frame);
		Assert.Equal("Gotaway", Application.levelAsked);
		Assert.Equal(new[] { 0, 0 }, new[] { Datasc.MyCash, PlayerPrefs.GetInt("CASH") });
	}

	[Fact]
	public void CopFallsToTheFourthHit()
	{
		PlayerPrefs.SetInt("BULLETS", 15);
		Scene scene = new Scene("Datasc", "Cop");
		for (int shot = 1; shot <= 3; shot++)
		{
			scene.Send("Cop", "OnMouseDown");
			scene.Wait(Frame);
		}
		Assert.Null(Application.levelAsked);
		scene.Send("Cop", "OnMouseDown");
		scene.Wait(Frame);
		Assert.Equal("Gothim", Application.levelAsked);
		Assert.Equal(11, Datasc.Bullets);
	}

	[Fact]
	public void CopTakesTheCashWhenTheBulletsOrTheTimeRunOut()
	{
		PlayerPrefs.SetInt("CASH", 300);
		PlayerPrefs.SetInt("BULLETS", 0);
		Scene scene = new Scene("Datasc", "Cop");
		scene.Send("Cop", "OnMouseDown");
		Assert.Equal(new[] { "Empty" }, scene.scripts[1].audio.played);
		PlayUntil(scene, 1.5 + Frame);
		Assert.Equal("Gameover", Application.levelAsked);
		Assert.Equal(0, Datasc.MyCash);
		PlayerPrefs.SetInt("BULLETS", 15);
		PlayerPrefs.SetInt("CASH", 300);
		scene = new Scene("Datasc", "Cop");
		scene.Wait(1.5);
		// The cop fires one shot at a time.
		Assert.Equal(new[] { "shoot" }, scene.scripts[1].audio.played);
		// After the 90 frames of Wait(1.5), 2509 more keep the round loaded, so Gotaway comes on
		// frame 2600.
		PlayUntil(scene, 2510 * Frame);
		Assert.Equal("Gotaway", Application.levelAsked);
		Assert.Equal(new[] { 0, 0 }, new[] { Datasc.MyCash, PlayerPrefs.GetInt("CASH") });
	}

	[Fact]
	public void AfterTheGetawayBrokeEndsGoodsGoOnAndABankWipesTheCash()
	{
		Scene scene = new Scene("Datasc", "Gotaway");
		PlayUntil(scene, 3);
		Assert.Equal("Gameover", Application.levelAsked);
		foreach (string goods in new[] { "REGS", "MIDS", "NUGS", "HASH", "BRICK" })
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt(goods, 1);
			new Scene("Datasc", "Gotaway").Wait(3);
			Assert.Equal("Demospam", Application.levelAsked);
		}
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("ACCOUNT", 5);
		PlayerPrefs.SetInt("CASH", 50);
		scene = new Scene("Datasc", "Gotaway");
		// Loading the scene already zeroes both the cash static and the saved CASH, yet the saved
		// ACCOUNT of 5 still leads to Demospam rather than Gameover.
		Assert.Equal(new[] { 0, 0 }, new[] { Datasc.MyCash, PlayerPrefs.GetInt("CASH") });
		scene.Wait(3);
		Assert.Equal("Demospam", Application.levelAsked);
	}
}
