/*
 * Runs the market. The day counter, five prices and the robbery roll live in static fields that
 * the button scripts share, and money and stock move through Datasc's static fields. Each frame,
 * Update saves prices to PlayerPrefs, lets daycheck roll new prices or end the game, rerolls
 * robchance and writes the values to the GUIText labels. Deposit and withdraw methods shift fixed
 * sums between MyCash and Account. Buy and sell methods trade one unit at the current price,
 * unless the roll sends the player to the "Ready" scene.
 */
using UnityEngine;

[System.Serializable]
public class r : MonoBehaviour {

	public UnityEngine.GUIText guiRegspr;
	public UnityEngine.GUIText guiMidspr;
	public UnityEngine.GUIText guiNugspr;
	public UnityEngine.GUIText guiHashpr;
	public UnityEngine.GUIText guiBrickpr;
	public UnityEngine.GUIText guiDay;
	public UnityEngine.AudioClip sellsound;
	public UnityEngine.AudioClip buysound;
	/// <summary>
	/// Robbery roll in the range 0..100. Trades go ahead only at 4 or above, while Nextday changes
	/// scene at 4 or below.
	/// </summary>
	[System.NonSerialized] public static int robchance;
	[System.NonSerialized] public static int Day;
	/// <summary>
	/// Set by Nextday to ask daycheck for new prices and a new roll on the next frame.
	/// </summary>
	[System.NonSerialized] public static bool Udate;
	[System.NonSerialized] public static int Regsprice;
	[System.NonSerialized] public static int Midsprice;
	[System.NonSerialized] public static int Nugsprice;
	[System.NonSerialized] public static int Hashprice;
	[System.NonSerialized] public static int Brickprice;
	public Datasc Data;
	
	public virtual void Start() {
		Loadprices();
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first run reads every
	/// price as 0 until daycheck rolls new ones.
	/// </summary>
	public virtual void Loadprices() {
		Regsprice = PlayerPrefs.GetInt("REGSPRICE");
		Midsprice = PlayerPrefs.GetInt("MIDSPRICE");
		Nugsprice = PlayerPrefs.GetInt("NUGSPRICE");
		Hashprice = PlayerPrefs.GetInt("HASHPRICE");
		Brickprice = PlayerPrefs.GetInt("BRICKPRICE");
	}

	/// <summary>
	/// Update calls this every frame, so prices are written as soon as they change, and
	/// PlayerPrefs.Save flushes them to storage.
	/// </summary>
	public virtual void Saveprices() {
		PlayerPrefs.SetInt("REGSPRICE", Regsprice);
		PlayerPrefs.SetInt("MIDSPRICE", Midsprice);
		PlayerPrefs.SetInt("NUGSPRICE", Nugsprice);
		PlayerPrefs.SetInt("HASHPRICE", Hashprice);
		PlayerPrefs.SetInt("BRICKPRICE", Brickprice);
        PlayerPrefs.Save();
	}

	/// <summary>
	/// Random.Range with ints excludes the maximum, so the roll is 0..100. Below a worth of 200 the
	/// roll is fixed at 100, so no trade is blocked.
	/// </summary>
	public virtual void Robbedrand() {
		if (Datasc.MyWorth >= 200) {
			robchance = Random.Range(0, 101);
		} else {
			robchance = 100;
		}
	}

	/// <summary>
	/// Integer ranges exclude the top value: regs 2..8, mids 9..19, nugs 20..54, hash 55..139,
	/// brick 400..1199.
	/// </summary>
	public virtual void UpdatePrices() {
		Regsprice = Random.Range(2, 9);
		Midsprice = Random.Range(9, 20);
		Nugsprice = Random.Range(20, 55);
		Hashprice = Random.Range(55, 140);
		Brickprice = Random.Range(400, 1200);
	}

	/// <summary>
	/// Deposits move the fixed sum from cash to the account only when cash covers it. For example,
	/// Dp100 with 150 cash leaves 50 and adds 100 to the account; with 99 cash nothing happens.
	/// </summary>
	public virtual void Dp1() {
		if (Datasc.MyCash >= 1) {
			audio.PlayOneShot(buysound);
			Datasc.MyCash -= 1;
			Datasc.Account += 1;
		}
	}

	public virtual void Dp10() {
		if (Datasc.MyCash >= 10) {
			audio.PlayOneShot(buysound);
			Datasc.MyCash -= 10;
			Datasc.Account += 10;
		}
	}

	public virtual void Dp100() {
		if (Datasc.MyCash >= 100) {
			audio.PlayOneShot(buysound);
			Datasc.MyCash -= 100;
			Datasc.Account += 100;
		}
	}

	public virtual void Dp1000() {
		if (Datasc.MyCash >= 1000) {
			audio.PlayOneShot(buysound);
			Datasc.MyCash -= 1000;
			Datasc.Account += 1000;
		}
	}

	/// <summary>
	/// Withdrawals mirror the deposits, moving the sum from Account back to MyCash only when the
	/// account covers it.
	/// </summary>
	public virtual void Wp1() {
		if (Datasc.Account >= 1) {
			audio.PlayOneShot(buysound);
			Datasc.MyCash += 1;
			Datasc.Account -= 1;
		}
	}

	public virtual void Wp10() {
		if (Datasc.Account >= 10) {
			audio.PlayOneShot(buysound);
			Datasc.MyCash += 10;
			Datasc.Account -= 10;
		}
	}

	public virtual void Wp100() {
		if (Datasc.Account >= 100) {
			audio.PlayOneShot(buysound);
			Datasc.MyCash += 100;
			Datasc.Account -= 100;
		}
	}

	public virtual void Wp1000() {
		if (Datasc.Account >= 1000) {
			audio.PlayOneShot(buysound);
			Datasc.MyCash += 1000;
			Datasc.Account -= 1000;
		}
	}

	/// <summary>
	/// Buying first needs cash for the current price. A roll of 4 or more then completes the
	/// purchase, while a roll of 0..3 loads "Ready" instead. With a worth of 200 or more, that is 4
	/// chances in 101 per click, because Update rerolls every frame.
	/// </summary>
	public virtual void Buyregs() {
		if (Datasc.MyCash >= Regsprice) {
			if (robchance >= 4) {
				audio.PlayOneShot(buysound);
				Datasc.MyCash -= Regsprice;
				Datasc.MyRegs += 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	/// <summary>
	/// Selling needs at least one unit held and applies the same roll test. A sale adds the current
	/// price to cash.
	/// </summary>
	public virtual void Sellregs() {
		if (Datasc.MyRegs >= 1) {
			if (robchance >= 4) {
				audio.PlayOneShot(sellsound);
				Datasc.MyCash += Regsprice;
				Datasc.MyRegs -= 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	public virtual void Buymids() {
		if (Datasc.MyCash >= Midsprice) {
			if (robchance >= 4) {
				audio.PlayOneShot(buysound);
				Datasc.MyCash -= Midsprice;
				Datasc.MyMids += 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	public virtual void Sellmids() {
		if (Datasc.MyMids >= 1) {
			if (robchance >= 4) {
				audio.PlayOneShot(sellsound);
				Datasc.MyCash += Midsprice;
				Datasc.MyMids -= 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	public virtual void Buynugs() {
		if (Datasc.MyCash >= Nugsprice) {
			if (robchance >= 4) {
				audio.PlayOneShot(buysound);
				Datasc.MyCash -= Nugsprice;
				Datasc.MyNugs += 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	public virtual void Sellnugs() {
		if (Datasc.MyNugs >= 1) {
			if (robchance >= 4) {
				audio.PlayOneShot(sellsound);
				Datasc.MyCash += Nugsprice;
				Datasc.MyNugs -= 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	public virtual void Buyhash() {
		if (Datasc.MyCash >= Hashprice) {
			if (robchance >= 4) {
				audio.PlayOneShot(buysound);
				Datasc.MyCash -= Hashprice;
				Datasc.MyHash += 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	public virtual void Sellhash() {
		if (Datasc.MyHash >= 1) {
			if (robchance >= 4) {
				audio.PlayOneShot(sellsound);
				Datasc.MyCash += Hashprice;
				Datasc.MyHash -= 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	/// <summary>
	/// Brick prices run 400..1199, so MyCash must reach at least that much before the roll is even
	/// checked.
	/// </summary>
	public virtual void Buybrick() {
		if (Datasc.MyCash >= Brickprice) {
			if (robchance >= 4) {
				audio.PlayOneShot(buysound);
				Datasc.MyCash -= Brickprice;
				Datasc.MyBrick += 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	public virtual void Sellbrick() {
		if (Datasc.MyBrick >= 1) {
			if (robchance >= 4) {
				audio.PlayOneShot(sellsound);
				Datasc.MyCash += Brickprice;
				Datasc.MyBrick -= 1;
			} else {
				Application.LoadLevel("Ready");
			}
		}
	}

	/// <summary>
	/// A Day of 0 or less, as NewGame and Reset set it, rolls the first prices and moves to day 1.
	/// The Udate flag from Nextday rolls prices and the robbery chance once and is then cleared.
	/// Reaching day 30 loads the "Gameover" scene.
	/// </summary>
	public virtual void daycheck() {
		if (Day <= 0) {
			UpdatePrices();
			Day += 1;
		}
		if (Udate) {
			UpdatePrices();
			Robbedrand();
			Udate = false;
		}
		if (Day >= 30) {
			Application.LoadLevel("Gameover");
		}
	}

	public virtual void Update() {
		// Prices are saved before daycheck can change them, so freshly rolled prices are written
		// on the following frame.
		Saveprices();
		daycheck();
		// Rerolled every frame, so each buy or sell click uses a fresh roll rather than the one
		// taken when the day changed.
		Robbedrand();
		guiDay.text = Day.ToString();
		guiRegspr.text = Regsprice.ToString();
		guiMidspr.text = Midsprice.ToString();
		guiNugspr.text = Nugsprice.ToString();
		guiHashpr.text = Hashprice.ToString();
		guiBrickpr.text = Brickprice.ToString();
	}

	public virtual void Main() {
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
	}
}
