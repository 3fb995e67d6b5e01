/*
 * Plays the scenes that move on by time or by a single click (splash, timers, logo, game over,
 * menu buttons, exit and demo) and checks the level asked, colours, sounds, saved keys and the URL
 * opened. Most build a scene of one script, so scripts[0] is that script.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneTests : Play
{
	[Fact]
	public void SplashLoadsTheTitleAfterFiveSeconds()
	{
		Scene scene = new Scene("SplashTimer");
		// Loaded for 299 frames, the title is asked for on frame 300.
		PlayUntil(scene, 5);
		Assert.EndsWith("_Start", Application.levelAsked);
	}

	[Fact]
	public void LogoFlashesAndAClickPlaysItsSoundAndLoadsStart()
	{
		Scene scene = new Scene("Logoscript");
		List<string> colours = new List<string>();
		// Colours are sampled after each of 60 frames: green after the first, white somewhere
		// after it, then green again, so the logo flashes within one second.
		for (int frame = 0; frame < 60; frame++)
		{
			scene.Wait(Frame);
			colours.Add(scene.scripts[0].renderer.material.color.ToString());
		}
		int white = colours.IndexOf(Color.white.ToString());
		Assert.Equal(Color.green.ToString(), colours[0]);
		Assert.InRange(white, 1, 59);
		Assert.Contains(Color.green.ToString(), colours.GetRange(white, 60 - white));
		scene.Send("Logoscript", "OnMouseDown");
		Assert.Equal(new[] { "sound" }, scene.scripts[0].audio.played);
		// The sound plays at the click itself, and Start comes within 15 frames.
		scene.Wait(0.25);
		Assert.Equal("Start", Application.levelAsked);
	}

	[Theory]
	[InlineData("StartTimer", 3.5, "Demospam")]
	[InlineData("Demospam", 3, "Main")]
	[InlineData("GothimTimer", 3, "Demospam")]
	public void TimedScenesMoveOn(string script, double seconds, string next)
	{
		Scene scene = new Scene(script);
		PlayUntil(scene, seconds);
		Assert.Equal(next, Application.levelAsked);
	}

	[Fact]
	public void GameOverSavesANewGameAndReturnsToTheTitleAfterFourSeconds()
	{
		foreach (string key in Saved)
		{
			PlayerPrefs.SetInt(key, 7);
		}
		Scene scene = new Scene("Datasc", "r", "Reset");
		scene.Wait(Frame);
		// Every key was 7; one frame later the save holds a new game in Saved order: day 0, cash
		// 10, lifestyle 1, bullets 15, the rest 0.
		Assert.Equal(new[] { 0, 10, 0, 0, 0, 0, 0, 1, 0, 15, 0 }, SavedGame());
		// One frame has played already, so the title is asked for on frame 241.
		PlayUntil(scene, 4);
		Assert.EndsWith("_Start", Application.levelAsked);
	}

	[Theory]
	[InlineData("BankBtn", "Bank")]
	[InlineData("GunshopBtn", "Gunshop")]
	[InlineData("Shopbtn", "Growshop")]
	[InlineData("Streetsbtn", "Streets")]
	[InlineData("Menu", "Menu")]
	[InlineData("Homebtn", "Demospam")]
	[InlineData("Continue", "Main")]
	public void SceneButtonsSwapOnHoverAndLoadTheirScene(string button, string level)
	{
		Scene scene = new Scene(button);
		GUITexture image = Image(scene, button);
		Assert.Equal("Image_01", image.texture.name);
		scene.Send(button, "OnMouseEnter");
		Assert.Equal("Image_02", image.texture.name);
		scene.Send(button, "OnMouseExit");
		Assert.Equal("Image_01", image.texture.name);
		scene.Send(button, "OnMouseDown");
		// 0.1 s is 6 frames.
		scene.Wait(0.1);
		Assert.Equal(level, Application.levelAsked);
	}

	[Fact]
	public void LeavingQuitsOrLoadsTheExitAndTheDemoOpensTheStorePage()
	{
		Scene scene = new Scene("Exit");
		scene.Send("Exit", "OnMouseDown");
		PlayUntil(scene, 0.25);
		Assert.True(Application.quitAsked);
		scene = new Scene("Quit");
		scene.Send("Quit", "OnMouseEnter");
		Assert.Equal(Color.green.ToString(), scene.scripts[0].renderer.material.color.ToString());
		scene.Send("Quit", "OnMouseExit");
		Assert.Equal(Color.white.ToString(), scene.scripts[0].renderer.material.color.ToString());
		scene.Send("Quit", "OnMouseDown");
		scene.Wait(0.25);
		Assert.Equal("Demoexit", Application.levelAsked);
		scene = new Scene("DemoAdd1");
		scene.Send("DemoAdd1", "OnMouseDown");
		// Only the fact that some URL was opened is checked; DemoAdd must open that same one after
		// 3 s and then quit.
		string store = Application.urlOpened;
		Assert.NotNull(store);
		scene = new Scene("DemoAdd");
		PlayUntil(scene, 3);
		Assert.Equal(store, Application.urlOpened);
		Assert.True(Application.quitAsked);
	}
}
