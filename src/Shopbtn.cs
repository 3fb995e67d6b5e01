/*
 * Shop button. A click loads the "Growshop" scene, and hovering shows Image_02 on enter and
 * Image_01 on exit.
 */
using UnityEngine;

[System.Serializable]
public class Shopbtn : MonoBehaviour {

	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;

	public virtual void OnMouseDown() {
		Application.LoadLevel("Growshop");
    }

	public virtual void OnMouseEnter() {
		image.texture = Image_02;
	}

	public virtual void OnMouseExit() {
		image.texture = Image_01;
	}

	public virtual void Main() {
		image.texture = Image_01;
	}
}
