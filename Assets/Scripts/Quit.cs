/*
 * Quits the application when Escape, which is also the Android back button, is pressed.
 */
using UnityEngine;
using System;

[Serializable]
public class Quit : MonoBehaviour {

	public virtual void Start () {
	}
	
	public virtual void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	
	public virtual void OnApplicationQuit(){
	}
}
