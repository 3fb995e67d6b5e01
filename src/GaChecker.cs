/*
 * An empty component: Start, Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class GaChecker : MonoBehaviour
{
	public GaChecker()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
