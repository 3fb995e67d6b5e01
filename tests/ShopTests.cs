/*
 * Drives the gun shop, the bullet refill, the gun browser and the lifestyle picture by clicks and
 * frames, and checks the Datasc statics and each button's picture. Each gun row pairs a button
 * with its price and the gun number, damage and clip it is expected to bring.
 */
using System;
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
	[Theory]
	[InlineData("WeaponButton_1", 700, 3, 20, 13)]
	[InlineData("WeaponButton_2", 1900, 1, 20, 15)]
	[InlineData("WeaponButton_3", 5500, 8, 25, 18)]
	[InlineData("WeaponButton_4", 15000, 11, 20, 40)]
	[InlineData("WeaponButton_5", 23000, 9, 34, 30)]
	[InlineData("WeaponButton_6", 32000, 10, 100, 9)]
	public void GunIsBoughtWhenAffordableAndNotHeldAndSetsDamageAndClip(string button, int price, int gun, int damage, int clip)
	{
		Scene scene = new Scene("Datasc", button);
		GUITexture image = Image(scene, button);
		// One below the price, the hover shows Image_03 and a click buys nothing.
		Datasc.MyCash = price - 1;
		scene.Send(button, "OnMouseEnter");
		Assert.Equal("Image_03", image.texture.name);
		scene.Send(button, "OnMouseDown");
		Assert.Equal(0, Datasc.MyGun);
		Datasc.MyCash = price;
		scene.Send(button, "OnMouseEnter");
		Assert.Equal("Image_02", image.texture.name);
		scene.Send(button, "OnMouseDown");
		Assert.Equal(new[] { gun, 0 }, new[] { Datasc.MyGun, Datasc.MyCash });
		// Once the gun is held, the hover shows Image_04 and a click at the full price spends
		// nothing.
		Datasc.MyCash = price;
		scene.Send(button, "OnMouseEnter");
		Assert.Equal("Image_04", image.texture.name);
		scene.Send(button, "OnMouseDown");
		Assert.Equal(price, Datasc.MyCash);
		scene.Send(button, "OnMouseExit");
		Assert.Equal("Image_01", image.texture.name);
		scene.Wait(Frame);
		// Bullets are pushed above the clip between two frames; for WeaponButton_4 the frame after
		// gives damage 20, clip 40, and 99 bullets cut to 40.
		Datasc.Bullets = 99;
		scene.Wait(Frame);
		Assert.Equal(new[] { damage, clip, clip }, new[] { Datasc.GunDamage, Datasc.ClipSize, Datasc.Bullets });
	}

	[Fact]
	public void BulletsRefillTheClipForFiveOnlyWhenOneIsMissing()
	{
		Scene scene = new Scene("Datasc", "Bullets");
		scene.Wait(Frame);
		Datasc.MyCash = 5;
		Datasc.Bullets = 15;
		// A full clip of 15 costs nothing, at 14 one click pays 5 and refills to 15, and 4 cash
		// buys nothing even with only 3 bullets.
		scene.Send("Bullets", "OnMouseDown");
		Assert.Equal(5, Datasc.MyCash);
		Datasc.Bullets = 14;
		scene.Send("Bullets", "OnMouseDown");
		Assert.Equal(new[] { 0, 15 }, new[] { Datasc.MyCash, Datasc.Bullets });
		Datasc.MyCash = 4;
		Datasc.Bullets = 3;
		scene.Send("Bullets", "OnMouseDown");
		Assert.Equal(new[] { 4, 3 }, new[] { Datasc.MyCash, Datasc.Bullets });
	}

	[Fact]
	public void GunPictureFollowsTheGunWithinZeroToEleven()
	{
		Scene scene = new Scene("Datasc", "MyGuns", "NextGun", "PrevGun");
		GUITexture image = Image(scene, "MyGuns");
		for (int gun = 1; gun <= 12; gun++)
		{
			scene.Send("NextGun", "OnMouseDown");
			scene.Wait(Frame);
			// Twelve clicks each way: the picture stops at Image_11 going up and at Image_0 going
			// down.
			Assert.Equal($"Image_{Math.Min(gun, 11)}", image.texture.name);
		}
		Assert.Equal(11, Datasc.MyGun);
		for (int gun = 10; gun >= -1; gun--)
		{
			scene.Send("PrevGun", "OnMouseDown");
			scene.Wait(Frame);
			Assert.Equal($"Image_{Math.Max(gun, 0)}", image.texture.name);
		}
		Assert.Equal(0, Datasc.MyGun);
	}

	[Fact]
	public void LifestyleClimbsWithWorthWhileCashStaysUnderItsCeilingUpToSeven()
	{
		Scene scene = new Scene("Datasc", "Lifestyle");
		GUITexture image = Image(scene, "Lifestyle");
		scene.Wait(Frame);
		Assert.Equal(1, Datasc.Bankroll);
		Datasc.Account = 5000;
		scene.Wait(Frame);
		Assert.Equal(2, Datasc.Bankroll);
		Assert.Equal("Image_02", image.texture.name);
		// Worth enough for every level, but cash above level 3's ceiling.
		Datasc.Account = 0;
		Datasc.MyCash = 600000;
		scene.Wait(Frame);
		Assert.Equal(2, Datasc.Bankroll);
		Datasc.Account = 600000;
		Datasc.MyCash = 0;
		// Two frames take the lifestyle from 2 straight to 7 once the account holds 600000.
		scene.Wait(2 * Frame);
		Assert.Equal(7, Datasc.Bankroll);
		Assert.Equal("Image_07", image.texture.name);
	}
}
