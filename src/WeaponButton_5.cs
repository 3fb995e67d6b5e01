/*
 * Clicking spends 23000 of the shared static cash to set the current gun to 9, unless 9 is already
 * held. Hovering shows Image_04 when owned, Image_02 when affordable and Image_03 otherwise;
 * leaving restores Image_01.
 */
using System;
using UnityEngine;
[Serializable]
public class WeaponButton_5 : MonoBehaviour
{
	public GUITexture image;
	
	public Texture2D Image_01;
	
	public Texture2D Image_02;
	
	public Texture2D Image_03;
	
	public Texture2D Image_04;
	
	public Datasc Buy;
	
	public virtual void OnMouseDown()
	{
		// Both checks are needed: one keeps cash from going below zero, the other stops paying
		// twice for gun 9. For example, 30000 cash leaves 7000 after a click.
		if (Datasc.MyCash >= 23000 && Datasc.MyGun != 9)
		{
			Datasc.MyCash -= 23000;
			Datasc.MyGun = 9;
		}
	}
	
	public virtual void OnMouseEnter()
	{
		if (Datasc.MyGun != 9)
		{
			if (Datasc.MyCash >= 23000)
			{
				image.texture = Image_02;
			}
			else
			{
				image.texture = Image_03;
			}
		}
		else
		{
			image.texture = Image_04;
		}
	}
	
	public virtual void OnMouseExit()
	{
		image.texture = Image_01;
	}
	
	public virtual void Main()
	{
		image.texture = Image_01;
		Buy = GameObject.Find("DataTracker").gameObject.GetComponent<Datasc>();
	}
	public WeaponButton_5()
	{
	}
}
