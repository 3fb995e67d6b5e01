/*
 * Keeps the game's shared state in static fields, so every script reads and writes the same cash,
 * stock counts, account, gun and bullets. Start loads them from PlayerPrefs. Each frame, Update
 * saves them all back, caps bullets, sets damage and clip size from the gun, recomputes worth and
 * stash, and refreshes the labels. Other scripts call Buybullets and GameOverCheck through the
 * instance on DataTracker.
 */
using System;
using UnityEngine;

[Serializable]
public class Datasc : MonoBehaviour
{
	[NonSerialized]
	public static int MyCash = 10;
	[NonSerialized]
	public static int MyRegs;
	[NonSerialized]
	public static int MyMids;
	[NonSerialized]
	public static int MyNugs;
	[NonSerialized]
	public static int MyHash;
	[NonSerialized]
	public static int MyBrick;
	[NonSerialized]
	public static int MyGun;
	[NonSerialized]
	public static int GunDamage;
	[NonSerialized]
	public static int Bankroll = 1;
	[NonSerialized]
	public static int ClipSize = 15;
	[NonSerialized]
	public static int Bullets = 15;
	[NonSerialized]
	public static int Stash;
	[NonSerialized]
	public static int Account;
	[NonSerialized]
	public static int MyWorth;
	public GUIText guiBank;
	public GUIText guiCash;
	public GUIText guiRegs;
	public GUIText guiMids;
	public GUIText guiNugs;
	public GUIText guiHash;
	public GUIText guiBrick;
	public GUIText guiBullets;
	public r Day;
	public Datasc()
	{
	}
	/// <summary>
	/// Keys never saved read as 0, except cash, Bankroll and Bullets, which a first run starts at
	/// their new-game values.
	/// </summary>
	public virtual void Loadgame()
	{
		r.Day = PlayerPrefs.GetInt("DAY");
		MyCash = PlayerPrefs.GetInt("CASH", 10);
		MyRegs = PlayerPrefs.GetInt("REGS");
		MyMids = PlayerPrefs.GetInt("MIDS");
		MyNugs = PlayerPrefs.GetInt("NUGS");
		MyHash = PlayerPrefs.GetInt("HASH");
		MyBrick = PlayerPrefs.GetInt("BRICK");
		Bankroll = PlayerPrefs.GetInt("BANKROLL", 1);
		MyGun = PlayerPrefs.GetInt("GUN");
		Bullets = PlayerPrefs.GetInt("BULLETS", 15);
		Account = PlayerPrefs.GetInt("ACCOUNT");
	}
	/// <summary>
	/// Writes each field under its key and flushes to disk; Update calls this every frame.
	/// </summary>
	public virtual void Savegame()
	{
		PlayerPrefs.SetInt("DAY", r.Day);
		PlayerPrefs.SetInt("CASH", MyCash);
		PlayerPrefs.SetInt("REGS", MyRegs);
		PlayerPrefs.SetInt("MIDS", MyMids);
		PlayerPrefs.SetInt("NUGS", MyNugs);
		PlayerPrefs.SetInt("HASH", MyHash);
		PlayerPrefs.SetInt("BRICK", MyBrick);
		PlayerPrefs.SetInt("BANKROLL", Bankroll);
		PlayerPrefs.SetInt("GUN", MyGun);
		PlayerPrefs.SetInt("BULLETS", Bullets);
		PlayerPrefs.SetInt("ACCOUNT", Account);
		PlayerPrefs.Save();
	}
	public static void Deletegame()
	{
		PlayerPrefs.DeleteAll();
	}
	/// <summary>
	/// Runs before MyDamage in Update, so a new gun's smaller clip caps Bullets on the following
	/// frame; e.g. 18 bullets with ClipSize 13 becomes 13.
	/// </summary>
	public virtual void Clipcheck()
	{
		if (Bullets > ClipSize)
		{
			Bullets = ClipSize;
		}
	}
	/// <summary>
	/// Maps gun ids to damage and clip size; an id not listed keeps the values set earlier.
	/// </summary>
	public virtual void MyDamage()
	{
		if (MyGun == 0)
		{
			GunDamage = 12;
			ClipSize = 15;
		}
		if (MyGun == 3)
		{
			GunDamage = 20;
			ClipSize = 13;
		}
		if (MyGun == 1)
		{
			GunDamage = 20;
			ClipSize = 15;
		}
		if (MyGun == 8)
		{
			GunDamage = 25;
			ClipSize = 18;
		}
		if (MyGun == 11)
		{
			GunDamage = 20;
			ClipSize = 40;
		}
		if (MyGun == 9)
		{
			GunDamage = 34;
			ClipSize = 30;
		}
		if (MyGun == 10)
		{
			GunDamage = 100;
			ClipSize = 9;
		}
	}
	/// <summary>
	/// Costs 5 cash and refills to a full clip only when at least one bullet is missing; e.g. 10 of
	/// 15 bullets with 20 cash ends at 15 bullets and 15 cash.
	/// </summary>
	public virtual void Buybullets()
	{
		if (MyCash >= 5 && Bullets <= ClipSize - 1)
		{
			MyCash -= 5;
			Bullets = ClipSize;
		}
	}
	public virtual void GameOverCheck()
	{
		// Ends the run only when cash, regs, mids, nugs and hash are all zero or less and the
		// account holds 4 or less.
		if (MyCash <= 0 && MyRegs <= 0 && MyMids <= 0 && MyNugs <= 0 && MyHash <= 0 && Account <= 4)
		{
			r.Day = 0;
			PlayerPrefs.Save();
			Application.LoadLevel("Gameover");
		}
	}
	public virtual void Start()
	{
		Loadgame();
	}
	public virtual void Update()
	{
		Savegame();
		Clipcheck();
		MyDamage();
		// MyWorth is account plus cash only, while Stash adds the account to every stock count;
		// Lifestyle reads MyWorth.
		MyWorth = Account + MyCash;
		Stash = Account + MyRegs + MyMids + MyNugs + MyHash + MyBrick;
		guiBullets.text = $"{Bullets}";
		guiBank.text = $"${Account}";
		guiCash.text = $"${MyCash}";
		guiRegs.text = $"{MyRegs} g";
		guiMids.text = $"{MyMids} g";
		guiNugs.text = $"{MyNugs} g";
		guiHash.text = $"{MyHash} g";
		guiBrick.text = $"{MyBrick}";
	}
	public virtual void Main()
	{
		Day = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
	}
}
