using UnityEngine;
[System.Serializable]
public class congratesScreen: MonoBehaviour
{

	bool detected;
	public	int btnType; 
	bool soundOn;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="congratesScreen"/> class.
	/// </summary>
	public congratesScreen ()
	{
		soundOn = true;
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update ()
	{
		if(Input.touchCount == 1) {
			Vector3 pointWorld = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 pointOnTouch = new Vector2 (pointWorld.x, pointWorld.y);
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected && collider2D == Physics2D.OverlapPoint(pointOnTouch))
			{
				if(btnType == 0) //Main menu button
				{
					// LvlReached goes back to 1 here, because Reset leaves it as it is.
					AppController.LvlReached = 1;
					AppController.Reset();
					AppController.chartBoostMainMenu = true;
					// Scene 1 is the main menu.
					Application.LoadLevel(1);
				}
				else if(btnType == 1) //Next Button
				{}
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
