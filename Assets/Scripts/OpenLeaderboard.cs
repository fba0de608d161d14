using UnityEngine;

public class OpenLeaderboard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		    // On a click or tap over this collider, opens the leaderboard UI, signing the user in
		    // first if needed.
		    if (Input.GetMouseButtonDown(0)) {
 
				Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 touchPos = new Vector2(wp.x, wp.y);
			
        		if (collider2D == Physics2D.OverlapPoint(touchPos)) {
					if(!Social.localUser.authenticated){
						// The UI opens from the callback only if sign-in succeeds; a failure shows
						// nothing.
						Social.localUser.Authenticate(success => {
							if(success)
								Social.ShowLeaderboardUI();
						});
					}
					else
						Social.ShowLeaderboardUI();
        		}
    		}
	}
}
