/*
 * Shows the currently held gun. Each frame it maps Datasc.MyGun to one of twelve textures, then
 * clamps MyGun into 0..11, so values pushed out of range by the next and previous gun buttons are
 * pulled back.
 */
using UnityEngine;

[System.Serializable]
public class MyGuns : MonoBehaviour {

	public UnityEngine.GUITexture image;
	public Texture2D Image_0;
	public Texture2D Image_1;
	public Texture2D Image_2;
	public Texture2D Image_3;
	public Texture2D Image_4;
	public Texture2D Image_5;
	public Texture2D Image_6;
	public Texture2D Image_7;
	public Texture2D Image_8;
	public Texture2D Image_9;
	public Texture2D Image_10;
	public Texture2D Image_11;
	public Datasc Data;

	/// <summary>
	/// From 6 up the tests overlap and are checked in order, so the last one that matches wins. For
	/// MyGun 7, the Image_6 test matches (5&lt;7&lt;=7), then the Image_7 test matches
	/// (6&lt;7&lt;=8), leaving Image_7.
	/// </summary>
	public virtual void Whatgun() {
		if (Datasc.MyGun <= 0) {
			image.texture = Image_0;
		}
		if (Datasc.MyGun > 0 && Datasc.MyGun <= 1) {
			image.texture = Image_1;
		}
		if (Datasc.MyGun > 1 && Datasc.MyGun <= 2) {
			image.texture = Image_2;
		}
		if (Datasc.MyGun > 2 && Datasc.MyGun <= 3) {
			image.texture = Image_3;
		}
		if (Datasc.MyGun > 3 && Datasc.MyGun <= 4) {
			image.texture = Image_4;
		}
		if (Datasc.MyGun > 4 && Datasc.MyGun <= 5) {
			image.texture = Image_5;
		}
		if (Datasc.MyGun > 5 && Datasc.MyGun <= 7) {
			image.texture = Image_6;
		}
		if (Datasc.MyGun > 6 && Datasc.MyGun <= 8) {
			image.texture = Image_7;
		}
		if (Datasc.MyGun > 7 && Datasc.MyGun <= 9) {
			image.texture = Image_8;
		}
		if (Datasc.MyGun > 8 && Datasc.MyGun <= 10) {
			image.texture = Image_9;
		}
		if (Datasc.MyGun > 9 && Datasc.MyGun <= 11) {
			image.texture = Image_10;
		}
		if (Datasc.MyGun > 10 && Datasc.MyGun <= 12) {
			image.texture = Image_11;
		}
		// Clamping runs after the texture is chosen. For example, 12 first shows Image_11 and is
		// then stored back as 11, which also maps to Image_11 on the next frame.
		if (Datasc.MyGun < 0) {
			Datasc.MyGun = 0;
		}
		if (Datasc.MyGun > 11) {
			Datasc.MyGun = 11;
		}
	}

	public virtual void Update() {
		Whatgun();
	}

	public virtual void Main() {
		image.texture = Image_0;
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
	}
}
