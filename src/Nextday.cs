/*
 * Next-day button. A click advances r.Day, flags r to reroll prices, rolls the robbery chance, and
 * loads the "Ready" scene when that roll is 4 or lower.
 */
using UnityEngine;

[System.Serializable]
public class Nextday : MonoBehaviour {

	public UnityEngine.GUITexture image;
	public Texture2D Image_01;
	public Texture2D Image_02;
	public r Day;

	public virtual void OnMouseDown() {
		r.Day += 1;
		r.Udate = true;
		// Robbedrand fixes robchance at 100 while Datasc.MyWorth is under 200, so the scene change
		// needs a worth of at least 200.
		Day.Robbedrand();
		if (r.robchance <= 4) {
		Application.LoadLevel("Ready");
		}
    }

	public virtual void OnMouseEnter() {
		image.texture = Image_02;
	}

	public virtual void OnMouseExit() {
		image.texture = Image_01;
	}

	public virtual void Main() {
		image.texture = Image_01;
		Day = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
	}
}
