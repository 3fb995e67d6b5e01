/*
 * A hover-texture button that shows Image_02 while the pointer is over it, Image_01 otherwise, and
 * loads the Gunshop scene on click.
 */
using System;
using UnityEngine;

[Serializable]
public class GunshopBtn : MonoBehaviour
{
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public GunshopBtn()
	{
	}
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("Gunshop");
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
