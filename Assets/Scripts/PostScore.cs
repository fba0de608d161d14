/*
 * Sends AppController.TotalScore to the leaderboard set in the inspector once, on Awake, but only
 * if the user is signed in.
 */
using UnityEngine;

public class PostScore : MonoBehaviour {
	
	public string leaderboard = string.Empty;

	// Use this for initialization
	void Awake () {
	
		Post();
	}
	
	void Start(){
		
	}
	void Update () {
	
	}
	
	void Post(){
		Debug.Log(AppController.TotalScore);
		PostGPScore.PostScore(leaderboard);
	}
}
