/*
 * Shop button for gun 8. A click buys it for 5500 cash and replaces the current gun, unless it is
 * already held or cash is short.
 */
using UnityEngine;

[System.Serializable]
public class WeaponButton_3 : MonoBehaviour {

	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public Texture2D Image_03;
	public Texture2D Image_04;
	public Datasc Buy;

	public virtual void OnMouseDown() {
		// For example, 6000 cash buys the gun and leaves 500. Clicking again changes nothing while
		// MyGun stays 8.
		if (Datasc.MyCash >= 5500) {
			if (Datasc.MyGun != 8) {
				Datasc.MyCash -= 5500;
				Datasc.MyGun = 8;
			}
		}
    }

	/// <summary>
	/// The hover texture shows the state: Image_04 when gun 8 is held, otherwise Image_02 if 5500
	/// is affordable and Image_03 if not.
	/// </summary>
	public virtual void OnMouseEnter() {
		if (Datasc.MyGun != 8) {
			if (Datasc.MyCash >= 5500) {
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
