/*
 * A hover-texture button that quits the application a quarter second after a click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Exit : MonoBehaviour
{
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public Exit()
	{
	}
	public virtual IEnumerator OnMouseDown()
	{
		// The coroutine wait lets the click finish before Quit; in the editor, Quit has no effect.
		yield return new WaitForSeconds(0.25f);
		Application.Quit();
	}
	public virtual void OnMouseEnter()
	{
		image.texture = Image_02;
	}
	public virtual void OnMouseExit()
	{
		image.texture = Image_01;
	}
	public virtual void Main()
	{
		image.texture = Image_01;
	}
}
