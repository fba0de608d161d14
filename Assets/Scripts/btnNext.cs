/*
 * Responds to a single touch that begins on this object's own 2D collider. Button type 0 hides
 * Congrats and shows Objective; type 1 hides Objective and activates eight Objects. Both types
 * call AppController.Reset. The detected flag blocks repeat presses until the touch ends or is
 * cancelled.
 */
using UnityEngine;
[System.Serializable]
public class btnNext : MonoBehaviour
{
	
	 public btnNext ()
	{
		soundOn = true;
	}
	
	bool detected;
	public int btnType;
	bool soundOn;
	
	public GameObject Congrats;
	public GameObject Objective;
	public GameObject[] Objects;
	
	public void Awake ()
	{
	}
	public void Start ()
	{
	}
	
	public void Update ()
	{
		if(Input.touchCount == 1) {
			Vector3 pointWorld = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 pointOnTouch = new Vector2 (pointWorld.x, pointWorld.y);
			int iLoop;
			
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected && collider2D == Physics2D.OverlapPoint(pointOnTouch))
			{
				if(btnType == 0) //Next Button on ObjectiveScreen
				{
					Congrats.SetActive(false);
					Objective.SetActive(true);
					AppController.Reset();
				}
				else if(btnType == 1) //Continue Button on Objective Screen
				{
					Objective.SetActive(false);
					// Objects must hold at least eight entries, or indexing throws.
					for(iLoop = 0; iLoop <8; iLoop++) {
						Objects[iLoop].SetActive(true); 
					}
					AppController.Reset();
				}
				detected = true;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
					detected = false;
			}
		}
		
	}
	
}
