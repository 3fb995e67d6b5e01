/*
 * Handles a click that lands on this object rather than on a target. While runner.hit is zero or
 * below, it spends one bullet and plays the shot and miss sounds. When fewer than one bullet is
 * left, it plays the empty sound instead.
 */
using UnityEngine;

[System.Serializable]
public class Miss : MonoBehaviour {

	public UnityEngine.AudioClip miss;
	public UnityEngine.AudioClip shoot;
	public UnityEngine.AudioClip Empty;
	public Datasc Data;
	public runner Hit;

	public virtual void Update() {
	}

	public virtual void OnMouseDown() {
		if (runner.hit <= 0) {
			if (Datasc.Bullets >= 1) {
				audio.PlayOneShot(shoot);
				audio.PlayOneShot(miss);
				Datasc.Bullets -= 1;
			} else {
				audio.PlayOneShot(Empty);
			}
		}
	}

	public virtual void Main() {
		// OnMouseDown reads static fields on Datasc and runner, not these looked-up instances.
		Data = (Datasc)GameObject.Find("DataTracker").gameObject.GetComponent("Datasc");
		Hit = (runner)GameObject.Find("Runner").gameObject.GetComponent("runner");
	}
}
