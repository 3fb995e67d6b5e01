/*
 * Counts down from 200 by one each frame, shows the count, and loads Getaway once it reaches zero.
 */
using System;
using UnityEngine;

[Serializable]
public class Counter : MonoBehaviour
{
	public GUIText guiCounter;
	public float Counteramt;
	public Counter()
	{
		Counteramt = 200f;
	}
	public virtual void Changescene()
	{
		if (Counteramt <= 0)
		{
			Application.LoadLevel("Getaway");
		}
	}
	public virtual void Update()
	{
		// The check runs before the decrement, so Getaway loads on the frame after the label first
		// shows 0.
		Changescene();
		Counteramt--;
		guiCounter.text = $"{Counteramt}";
	}
	public virtual void Main()
	{
	}
}
