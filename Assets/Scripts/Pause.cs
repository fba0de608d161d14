/*
 * A pause button. A new single touch on this collider with btnType 0 freezes the first eleven Jars
 * animators, hides txt and the pause button, and opens PauseMenu.
 */
using UnityEngine;
using System;

[Serializable]
public class Pause : MonoBehaviour {
	
	private bool detected = false;
	public int btnType;
	private bool soundOn = true;
	public GameObject[] Jars;
	public GameObject txt;
	public GameObject[] Objects;

	public GameObject PauseMenu;
	public GameObject PauseBtn;
	
	private Animator anim;
	
	#region Standard Main Methods
	
	public void Start () {	
	}
	
	public void Update () {
		
	if(Input.touchCount == 1) {
			// Convert Touch position to World Point
			Vector3 TouchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			
			// Shortcut alternative to Vector 3 CurPos
			Vector2 CurPos = new Vector2(TouchPos.x, TouchPos.y);
				
				if(Input.GetTouch(0).phase == TouchPhase.Began && !detected){
					
					
						if(collider2D == Physics2D.OverlapPoint(CurPos))
						{
							if(btnType == 0){
							// Jars needs at least eleven entries with Animators; the resume path
							// in PauseBtn sets the same speeds back to 1.
							for(int i = 0; i < 11; i++){
							anim = (Animator) Jars[i].GetComponent(typeof(Animator));
							anim.speed = 0;		
							}
								txt.SetActive(false);
								this.PauseBtn.SetActive(false);
								PauseMenu.SetActive(true);
							}
							// Set on any hit, whatever btnType is, so one touch triggers at most
							// once.
							detected = true;						
						}
					
					
		}	
			
				if(Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)
					
				{
					if(detected)
						detected = false;
				}

}
}
	#endregion
}
