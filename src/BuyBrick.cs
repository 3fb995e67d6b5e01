using System;
using UnityEngine;

/// <summary>
/// Hover button that forwards a brick purchase to the r component on Main Camera.
/// </summary>
[Serializable]
public class BuyBrick : MonoBehaviour
{
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public r Buy;
	public BuyBrick()
	{
	}
	public virtual void OnMouseDown()
	{
		Buy.Buybrick();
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
		// Needs an object named Main Camera with an r component in this scene.
		Buy = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
	}
}
