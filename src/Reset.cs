/*
 * Resets the day and all Datasc stats to starting values, saves them, and after a 4 s wait loads
 * the scene named in Resetit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Reset : MonoBehaviour {

	public Datasc Data;
	public r Day;

	public virtual IEnumerator Resetit() {
		r.Day = 0;
		Datasc.MyGun = 0;
		Datasc.MyCash = 10;
		Datasc.Account = 0;
		Datasc.MyRegs = 0;
		Datasc.MyMids = 0;
		Datasc.MyNugs = 0;
		Datasc.MyHash = 0;
		Datasc.MyBrick = 0;
		Datasc.Bullets = 15;
		Datasc.Bankroll = 1;
		yield return new WaitForSeconds(4);
		Application.LoadLevel("Canabiz_Start");
	}

	public virtual void Update() {
		// This runs every frame. A new Resetit coroutine starts each frame, and Savegame writes
		// the just-reset values each time. The first coroutine to finish its 4 s wait changes the
		// scene.
		StartCoroutine(Resetit());
		Data.Savegame();
	}

	public virtual void Main() {
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
		Day = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
	}
}
