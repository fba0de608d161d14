/*
 * Logs a message when a single-finger touch begins on this object's 2D collider. It always logs
 * "Getting", then a line picked by btnType: 0, 1 or 2 (other values add nothing). The detected
 * flag makes each press fire once.
 */
using UnityEngine;

public class GooglePlay : MonoBehaviour {
	
	/// <summary>
	/// Set on a hit, cleared when the touch ends or is cancelled. Multi-touch frames skip both
	/// checks, so the flag waits for a later single touch to end.
	/// </summary>
	private bool detected = false;
	public int btnType;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount == 1){
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 TouchPos = new Vector2(wp.x,wp.y);
			
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				if(!detected){
				if(collider2D == Physics2D.OverlapPoint(TouchPos)){
				Debug.Log("Getting");
					if(btnType == 0)
						Debug.Log("Logging");
					else if(btnType == 1)
						Debug.Log("Signing Out");
					else if(btnType == 2)
						Debug.Log("Showing Leader Board");
				
				detected = true;
				}
					
				}
			}
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled){
				if(detected){
					detected = false;
				}
			}
		}
	}
	
	
}
