/*
 * Waits three seconds after the scene starts, then opens a store page in the app market and quits
 * the application.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DemoAdd : MonoBehaviour
{
	public DemoAdd()
	{
	}
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.OpenURL("market://play.google.com/store/apps/details?id=com.example.fullgame");
		Application.Quit();
	}
	public virtual void Main()
	{
	}
}
