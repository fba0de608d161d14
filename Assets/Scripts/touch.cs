using UnityEngine;
[System.Serializable]
public class touch: MonoBehaviour
{
	
	bool detected;
	public	int btnType;
	bool soundOn;
	
	public GameObject Instruction;
	public GameObject Objective;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="touch"/> class.
	/// </summary>
	public touch ()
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
		// Only single touches count; a second finger blocks both the press and the release.
		if(Input.touchCount == 1) {
			Vector3 pointWorld = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 pointOnTouch = new Vector2 (pointWorld.x, pointWorld.y);
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected && collider2D == Physics2D.OverlapPoint(pointOnTouch))
			{
				// btnType 0 swaps the instruction panel for the objective panel. btnType 1 loads
				// scene 3, the first level.
				if(btnType == 0) //Next button
				{
					Instruction.SetActive(false);
					Objective.SetActive(true);
				}
				else if(btnType == 1) //On Objective Screen
					Application.LoadLevel(3);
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
