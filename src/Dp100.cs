using System;
using UnityEngine;

/// <summary>
/// Hover button that forwards a deposit to r.Dp100 on Main Camera.
/// </summary>
[Serializable]
public class Dp100 : MonoBehaviour
{
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public r Bank;
	public Dp100()
	{
	}
	public virtual void OnMouseDown()
	{
		Bank.Dp100();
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
		Bank = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
	}
}
