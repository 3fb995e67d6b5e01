/*
 * Next-gun button. Each click raises Datasc.MyGun by one with no bound here, and MyGuns clamps it
 * to 11 on its next Update. Hovering swaps textures.
 */
using UnityEngine;

[System.Serializable]
public class NextGun : MonoBehaviour {

	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public Datasc Next;

	public virtual void OnMouseDown() {
		Datasc.MyGun += 1;
    }

	public virtual void OnMouseEnter() {
		image.texture = Image_02;
	}

	public virtual void OnMouseExit() {
		image.texture = Image_01;
	}

	public virtual void Main() {
		image.texture = Image_01;
		Next = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
	}
}
