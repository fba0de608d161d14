using UnityEngine;
[System.Serializable]
	/// <summary>
	/// Controls the play over scren
	/// </summary>
public class TryAgain : MonoBehaviour
{
	/// <summary>
	/// Set by a touch that began on this button and cleared when it ends, so one press acts once.
	/// </summary>
	bool detected;
	public	int btnType;
	bool soundOn;
	public int txt;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="TryAgain"/> class.
	/// </summary>
	public TryAgain ()
	{
		soundOn = true;
	}
	/// <summary>
	/// Awake this instance.
	/// </summary>
	public void Awake ()
	{
	}
	/// <summary>
	/// Start this instance.
	/// </summary>
	public void Start ()
	{
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update ()
	{
		// Only single touches count; with two or more fingers nothing happens, not even clearing
		// detected.
		if(Input.touchCount == 1) {
			Vector3 pointWorld = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 pointOnTouch = new Vector2 (pointWorld.x, pointWorld.y);
			
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected && collider2D == Physics2D.OverlapPoint(pointOnTouch))
			{
				if(btnType == 0) //try again button
				{
					// LvlReached 1 to 4 reloads scene 2, 4, 5 or 6; level 1 goes back through the
					// instruction screen. Reset runs first because the statics outlive the load.
					// Any other value does nothing.
					if(AppController.LvlReached == 1)
					{
						AppController.Reset();
						Application.LoadLevel(2);
					}
					else if(AppController.LvlReached == 2)
					{
						AppController.Reset();
						Application.LoadLevel(4);
					}
					else if(AppController.LvlReached == 3)
					{
						AppController.Reset();
						Application.LoadLevel(5);
					}
					else if(AppController.LvlReached == 4)
					{
						AppController.Reset();
						Application.LoadLevel(6);
					}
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
