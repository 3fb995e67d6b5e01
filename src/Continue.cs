/*
 * A hover-texture button that loads the Main scene a tenth of a second after a click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Continue : MonoBehaviour
{
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public Continue()
	{
	}
	public virtual IEnumerator OnMouseDown()
	{
		// OnMouseDown runs as a coroutine, so the wait delays the scene load without blocking the
		// frame.
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("Main");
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
