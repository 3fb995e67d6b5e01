/*
 * A hover-texture button that loads the Demospam scene when clicked, showing Image_02 under the
 * pointer and Image_01 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Homebtn : MonoBehaviour
{
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public Homebtn()
	{
	}
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("Demospam");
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
