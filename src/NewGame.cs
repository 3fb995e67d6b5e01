/*
 * New-game button. A click resets the day counter and every Datasc stat to starting values (10
 * cash, 15 bullets, no gun, no stock). Unity runs it as a coroutine, so it waits a quarter second
 * before loading the "Start" scene. Hovering swaps textures.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewGame : MonoBehaviour {

	public Datasc Data;
	public r Day;
	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;

	public virtual IEnumerator OnMouseDown() {
		// Day 0 makes r.daycheck roll fresh prices and move to day 1 on its next frame.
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
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel("Start");
    }

	public virtual void OnMouseEnter() {
		image.texture = Image_02;
	}

	public virtual void OnMouseExit() {
		image.texture = Image_01;
	}

	public virtual void Main() {
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
		Day = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
		image.texture = Image_01;
	}
}
