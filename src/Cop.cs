using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shooting target that moves, fires back on a timer and ends the encounter on a kill, running out
/// of bullets or a timeout.
/// </summary>
[Serializable]
public class Cop : MonoBehaviour
{
	private int timer;
	private int cycle;
	private int getawaytime;
	private bool outofammo;
	private bool firing;
	[NonSerialized]
	public static int hit;
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public int health;
	public AudioClip hitsound;
	public AudioClip shoot;
	public AudioClip Empty;
	public Datasc Data;
	public GUIText guiHealth;
	public float x;
	public float y;
	public float z;
	public Vector3 pos;
	public Cop()
	{
		// 100 health at 25 per hit means four hits end the encounter.
		health = 100;
	}
	public virtual void Update()
	{
		hit = 0;
		guiHealth.text = $"{health}%";
		// A new coroutine starts every frame, so the counters below move once per started
		// coroutine.
		StartCoroutine(imagechange());
	}
	public virtual IEnumerator imagechange()
	{
		// Counted per started coroutine, so the 2600 limit is about 2600 frames.
		getawaytime++;
		if (getawaytime >= 2600)
		{
			Application.LoadLevel("Gotaway");
			// Cash is lost, and saved, when the cop times out.
			Datasc.MyCash = 0;
			Data.Savegame();
		}
		// Out of bullets with the cop still standing loses all cash after 1.5 s; only the first
		// coroutine to see it waits, so the round ends once.
		if (Datasc.Bullets == 0 && health >= 1 && !outofammo)
		{
			outofammo = true;
			yield return new WaitForSeconds(1.5f);
			Datasc.MyCash = 0;
			Application.LoadLevel("Gameover");
		}
		// After about 95 counted steps the cop jumps to a random horizontal spot between 0.2 and
		// 0.7.
		if (cycle >= 95)
		{
			x = UnityEngine.Random.Range(0.2f, 0.7f);
			y = 0.5f;
			z = 0.1f;
			pos = new Vector3(x, y, z);
			transform.position = pos;
			cycle = 0;
		}
		if (health <= 0)
		{
			Application.LoadLevel("Gothim");
		}
		// After 25 idle steps the cop shows the firing texture and plays the shot; coroutines
		// started while it fires leave it be, so one shot is fired.
		if (timer >= 25 && !firing)
		{
			firing = true;
			image.texture = Image_02;
			yield return new WaitForSeconds(0.3f);
			audio.PlayOneShot(shoot);
			timer = 0;
			firing = false;
			cycle++;
		}
		if (timer <= 25)
		{
			image.texture = Image_01;
			yield return new WaitForSeconds(0.3f);
			timer++;
			cycle++;
		}
	}
	public virtual void OnMouseDown()
	{
		// Each shot costs one bullet; an empty gun only plays the click.
		if (Datasc.Bullets >= 1)
		{
			hit = 1;
			Datasc.Bullets--;
			audio.PlayOneShot(shoot);
			audio.PlayOneShot(hitsound);
			health -= 25;
		}
		else
		{
			audio.PlayOneShot(Empty);
		}
	}
	public virtual void Main()
	{
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
		image.texture = Image_01;
	}
}
