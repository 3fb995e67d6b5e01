/*
 * Quit button. Hovering tints the renderer's material green, and leaving sets it back to white. A
 * click waits 0.25 s as a coroutine, then loads the "Demoexit" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Quit : MonoBehaviour {

	public virtual IEnumerator OnMouseDown() {
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel("Demoexit");
    }

	public virtual void OnMouseEnter() {
		renderer.material.color = Color.green;
	}

	public virtual void OnMouseExit() {
		renderer.material.color = Color.white;
	}

	public virtual void Main() {
	}
}
