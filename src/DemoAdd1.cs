/*
 * Clicking this object opens a store page in the app market.
 */
using System;
using UnityEngine;

[Serializable]
public class DemoAdd1 : MonoBehaviour
{
	public DemoAdd1()
	{
	}
	public virtual void OnMouseDown()
	{
		Application.OpenURL("market://play.google.com/store/apps/details?id=com.example.fullgame");
	}
	public virtual void Main()
	{
	}
}
