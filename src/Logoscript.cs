using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Title logo that flashes and starts the game when clicked.
/// </summary>
[Serializable]
public class Logoscript : MonoBehaviour
{
	private int timer;
	public AudioClip sound;
	public Logoscript()
	{
	}
	public virtual void Update()
	{
		// A new coroutine starts every frame; each one flips the color after its 0.2 s wait.
		StartCoroutine(Colorchange());
	}
	public virtual IEnumerator Colorchange()
	{
		if (timer == 0)
		{
			renderer.material.color = Color.green;
			yield return new WaitForSeconds(0.2f);
			timer = 1;
		}
		if (timer == 1)
		{
			renderer.material.color = Color.white;
			yield return new WaitForSeconds(0.2f);
			timer = 0;
		}
	}
	public virtual IEnumerator OnMouseDown()
	{
		// Plays the logo's sound, then loads the Start scene a quarter second later, so the load
		// does not cut the sound off.
		audio.PlayOneShot(sound);
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel("Start");
	}
	public virtual void Main()
	{
	}
}
