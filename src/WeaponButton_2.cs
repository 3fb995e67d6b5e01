/*
 * Shop button for gun 1. A click buys it for 1900 cash and replaces the current gun, unless it is
 * already held or cash is short.
 */
using UnityEngine;

[System.Serializable]
public class WeaponButton_2 : MonoBehaviour {

	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public Texture2D Image_03;
	public Texture2D Image_04;
	public Datasc Buy;

	public virtual void OnMouseDown() {
		// For example, 2000 cash buys the gun and leaves 100. Clicking again changes nothing while
		// MyGun stays 1.
		if (Datasc.MyCash >= 1900) {
			if (Datasc.MyGun != 1) {
				Datasc.MyCash -= 1900;
				Datasc.MyGun = 1;
			}
		}
    }

	/// <summary>
	/// The hover texture shows the state: Image_04 when gun 1 is held, otherwise Image_02 if 1900
	/// is affordable and Image_03 if not.
	/// </summary>
	public virtual void OnMouseEnter() {
		if (Datasc.MyGun != 1) {
			if (Datasc.MyCash >= 1900) {
				image.texture = Image_02;
			} else {
				image.texture = Image_03;
			}
		} else {
			image.texture = Image_04;
		}
	}

	public virtual void OnMouseExit() {
		image.texture = Image_01;
	}

	public virtual void Main() {
		image.texture = Image_01;
		Buy = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
	}
}
