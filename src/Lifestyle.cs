/*
 * Each frame, raises the shared Bankroll tier one step at a time as MyWorth passes 3000, 19000,
 * 38000, 72000 and 220000. It then shows the texture for the tier, Image_01 to Image_07. Apart
 * from the cap at 7, nothing here lowers the tier.
 */
using System;
using UnityEngine;

[Serializable]
public class Lifestyle : MonoBehaviour
{
	public GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public Texture2D Image_03;
	public Texture2D Image_04;
	public Texture2D Image_05;
	public Texture2D Image_06;
	public Texture2D Image_07;
	public r Buy;
	public Datasc Data;
	public Lifestyle()
	{
	}
	public virtual void LifeStyle()
	{
		if (Datasc.MyWorth <= 3000 && Datasc.Bankroll <= 1)
		{
			Datasc.Bankroll = 1;
		}
		// Each step also needs MyCash at or below a limit and the tier at or below its level, so
		// one frame can climb several tiers; e.g. worth 25000, cash 5000 and tier 1 pass this
		// check and the next, ending at 3.
		if (Datasc.MyWorth > 3000 && Datasc.MyCash <= 19000 && Datasc.Bankroll <= 1)
		{
			Datasc.Bankroll++;
		}
		if (Datasc.MyWorth > 19000 && Datasc.MyCash <= 38000 && Datasc.Bankroll <= 2)
		{
			Datasc.Bankroll++;
		}
		if (Datasc.MyWorth > 38000 && Datasc.MyCash <= 72000 && Datasc.Bankroll <= 3)
		{
			Datasc.Bankroll++;
		}
		if (Datasc.MyWorth > 72000 && Datasc.MyCash <= 220000 && Datasc.Bankroll <= 4)
		{
			Datasc.Bankroll++;
		}
		if (Datasc.MyWorth > 220000 && Datasc.MyCash <= 500000 && Datasc.Bankroll <= 5)
		{
			Datasc.Bankroll++;
		}
		// Past 500000 the tier rises only from 6, and the cap below then holds it at 7.
		if (Datasc.MyWorth >= 500001 && Datasc.Bankroll >= 6)
		{
			Datasc.Bankroll++;
		}
		if (Datasc.Bankroll <= 1)
		{
			image.texture = Image_01;
		}
		if (Datasc.Bankroll > 1 && Datasc.Bankroll <= 2)
		{
			image.texture = Image_02;
		}
		if (Datasc.Bankroll > 2 && Datasc.Bankroll <= 3)
		{
			image.texture = Image_03;
		}
		if (Datasc.Bankroll > 3 && Datasc.Bankroll <= 4)
		{
			image.texture = Image_04;
		}
		if (Datasc.Bankroll > 4 && Datasc.Bankroll <= 5)
		{
			image.texture = Image_05;
		}
		if (Datasc.Bankroll > 5 && Datasc.Bankroll < 7)
		{
			image.texture = Image_06;
		}
		if (Datasc.Bankroll >= 7)
		{
			image.texture = Image_07;
			Datasc.Bankroll = 7;
		}
	}
	public virtual void Update()
	{
		LifeStyle();
	}
	public virtual void Main()
	{
		image.texture = Image_01;
		Buy = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
	}
}
