/*
 * Sell button for hash. A click calls Sellhash on the Main Camera's r component, which sells one
 * unit at the current price if any are held. Hovering swaps textures.
 */
using UnityEngine;

[System.Serializable]
public class Sellhash : MonoBehaviour {

	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public r Sell;

	public virtual void OnMouseDown() {
		Sell.Sellhash();
    }

	public virtual void OnMouseEnter() {
		image.texture = Image_02;
	}

	public virtual void OnMouseExit() {
		image.texture = Image_01;
	}

	public virtual void Main() {
		image.texture = Image_01;
		Sell = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
	}
}
