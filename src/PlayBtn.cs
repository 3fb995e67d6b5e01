/*
 * Play button. A click loads the "Start" scene, and hovering swaps between the two textures.
 */
using UnityEngine;

[System.Serializable]
public class PlayBtn : MonoBehaviour {

	public Datasc Data;
	public r Day;
	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;

	public virtual void OnMouseDown() {
		Application.LoadLevel("Start");
    }

	public virtual void OnMouseEnter() {
		image.texture = Image_02;
	}

	public virtual void OnMouseExit() {
		image.texture = Image_01;
	}

	/// <summary>
	/// Looks up the Datasc and r components by object name. OnMouseDown uses neither of them.
	/// </summary>
	public virtual void Main() {
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
		Day = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
		image.texture = Image_01;
	}
}
