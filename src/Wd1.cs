/*
 * Withdraw button. A click calls r.Wp1, which moves 1 from Datasc.Account to MyCash only when the
 * account holds at least 1. Hovering swaps textures.
 */
using UnityEngine;

[System.Serializable]
public class Wd1 : MonoBehaviour {

	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public r Bank;

	public virtual void OnMouseDown() {
		Bank.Wp1();
    }

	public virtual void OnMouseEnter() {
		image.texture = Image_02;
	}

	public virtual void OnMouseExit() {
		image.texture = Image_01;
	}

	public virtual void Main() {
		image.texture = Image_01;
		Bank = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
	}
}
