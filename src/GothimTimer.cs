/*
 * Waits three seconds after the scene starts, then loads Demospam.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GothimTimer : MonoBehaviour
{
	public GothimTimer()
	{
	}
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Demospam");
	}
	public virtual void Main()
	{
	}
}
