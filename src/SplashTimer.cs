/*
 * Unity runs Start as a coroutine here. After 5 s it loads the start scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SplashTimer : MonoBehaviour {

	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(5);
		Application.LoadLevel("Canabiz_Start");
	}

	public virtual void Main() {
	}
}
