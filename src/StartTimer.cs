/*
 * Unity runs Start as a coroutine here. After 3.5 s it loads the "Demospam" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartTimer : MonoBehaviour {

	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(3.5f);
		Application.LoadLevel("Demospam");
	}

	public virtual void Main() {
	}
}
