/*
 * Keeps the device awake and forces the main camera to a 9:16 aspect at startup.
 */
using UnityEngine;

public partial class bgMultiRes : MonoBehaviour {
	
	void Start(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Camera.main.aspect = 9f/16f;
	}
	
	void Update(){
		
	}
}
