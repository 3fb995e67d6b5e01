/*
 * Shows this scene for three seconds, then loads the Main scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Demospam : MonoBehaviour
{
	public Demospam()
	{
	}
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Main");
	}
	public virtual void Main()
	{
	}
}
