using UnityEngine;
using System;

public class PostGPScore : MonoBehaviour {
	
    /// <summary>
    /// Shared callback that logs whether the report succeeded.
    /// </summary>
    static Action<bool> _send = success => {
		Debug.Log("Score Posted " + success);
	};
		
	// Use this for initialization
	void Start () {
	
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void PostScore(string leaderboard){
		// Without a signed-in user nothing is reported, and the callback never runs.
		if(Social.localUser.authenticated){
			Social.ReportScore(AppController.TotalScore, leaderboard, _send);
		}
	}
}
