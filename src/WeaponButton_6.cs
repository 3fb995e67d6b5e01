/*
 * Clicking spends 32000 of the shared static cash to set the current gun to 10, unless 10 is
 * already held. Hovering shows Image_04 when owned, Image_02 when affordable and Image_03
 * otherwise; leaving restores Image_01.
 */
using System;
using UnityEngine;
[Serializable]
public class WeaponButton_6 : MonoBehaviour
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
		// twice for gun 10. For example, 40000 cash leaves 8000 after a click.
		if (Datasc.MyCash >= 32000 && Datasc.MyGun != 10)
		{
			Datasc.MyCash -= 32000;
			Datasc.MyGun = 10;
		}
	}
	
	public virtual void OnMouseEnter()
	{
		if (Datasc.MyGun != 10)
		{
			if (Datasc.MyCash >= 32000)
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
	public WeaponButton_6()
	{
	}
}
