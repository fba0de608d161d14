using UnityEngine;
using System;

[Serializable]
public class bgMultiRes : MonoBehaviour {

	public virtual void Awake () {

	}
	
	public virtual void Start () 
	{
		Camera.main.aspect = 1.77777777778f;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
}
