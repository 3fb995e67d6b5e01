/*
 * Decides the next scene after a getaway, three seconds after start. An account of 4 or less with
 * no stock of any kind leads to Gameover. Every other case leads to Demospam.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Gotaway : MonoBehaviour
{
	public Datasc Data;
	public Gotaway()
	{
	}
	public virtual IEnumerator Start()
	{
		// Each positive stock count falls into an else branch, and each of those branches loads
		// Demospam.
		if (Datasc.Account <= 4)
		{
			if (Datasc.MyRegs <= 0)
			{
				if (Datasc.MyMids <= 0)
				{
					if (Datasc.MyNugs <= 0)
					{
						if (Datasc.MyHash <= 0)
						{
							if (Datasc.MyBrick <= 0)
							{
								yield return new WaitForSeconds(3);
								Application.LoadLevel("Gameover");
							}
							else
							{
								yield return new WaitForSeconds(3);
								Application.LoadLevel("Demospam");
							}
						}
						else
						{
							yield return new WaitForSeconds(3);
							Application.LoadLevel("Demospam");
						}
					}
					else
					{
						yield return new WaitForSeconds(3);
						Application.LoadLevel("Demospam");
					}
				}
				else
				{
					yield return new WaitForSeconds(3);
					Application.LoadLevel("Demospam");
				}
			}
			else
			{
				yield return new WaitForSeconds(3);
				Application.LoadLevel("Demospam");
			}
		}
		else
		{
			// With more than 4 in the account, cash is zeroed and written straight to PlayerPrefs
			// before leaving.
			PlayerPrefs.DeleteKey("CASH");
			Datasc.MyCash = 0;
			PlayerPrefs.SetInt("CASH", Datasc.MyCash);
			PlayerPrefs.Save();
			yield return new WaitForSeconds(3);
			Application.LoadLevel("Demospam");
		}
	}
	public virtual void Main()
	{
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
	}
}
