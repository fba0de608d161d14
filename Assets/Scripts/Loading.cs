/*
 * Waits about two seconds, then loads scene index 1.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Loading : MonoBehaviour {

	public virtual void Start () {
	}
	
	
	public virtual void Update () {
		// A new coroutine starts every frame; the first one to finish loads the scene.
		StartCoroutine(wait());
	}
	
	public virtual IEnumerator wait () {
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(1);
	}
}
