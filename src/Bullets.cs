/*
 * A hover-texture button that sends each click to Buybullets on the Datasc component of the
 * DataTracker object.
 */
using System;
using UnityEngine;

[Serializable]
public class Bullets : MonoBehaviour
{
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public Datasc Buy;
	public Bullets()
	{
	}
	public virtual void OnMouseDown()
	{
		Buy.Buybullets();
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
		// Needs an object named DataTracker with a Datasc component in this scene.
		Buy = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
	}
}
