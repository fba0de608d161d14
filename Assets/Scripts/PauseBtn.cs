/*
 * Pause-menu buttons, told apart by btnType. Type 0 resets and reloads the scene for
 * AppController.LvlReached. Type 1 resumes by restarting the eleven Jars animators and closing
 * PauseMenu. Type 2 resets, returns to level 1 and loads scene 1. Touch handling matches Pause and
 * MainMenuBtn.
 */
using UnityEngine;
using System;

[Serializable]
public class PauseBtn : MonoBehaviour {
	
	private bool detected = false;
	public int btnType;
	private bool soundOn = true;
	public GameObject[] Jars;
	
	public GameObject[] Objects;
	public GameObject PauseMenu;
	
	public GameObject c;
	public GameObject txt;
	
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
								// Level 1 loads scene 2, level 2 scene 4, level 3 scene 5 and
								// level 4 scene 6, the same scenes Score loads on level-up; any
								// other LvlReached value does nothing.
								if(AppController.LvlReached == 1){
									AppController.Reset();
									Application.LoadLevel (2);
								}
								else if(AppController.LvlReached == 2){
									AppController.Reset();
									Application.LoadLevel (4);
								}
								else if(AppController.LvlReached == 3){
									AppController.Reset();
									Application.LoadLevel (5);
								}
								else if(AppController.LvlReached == 4){
									AppController.Reset();
									Application.LoadLevel (6);
								}
							}
							
							if(btnType == 1){
								// Needs at least eleven Jars with Animators, the same set Pause
								// froze.
								for(int i = 0; i < 11; i++){
								anim = (Animator) Jars[i].GetComponent(typeof(Animator));
								anim.speed = 1;		
								}
								txt.SetActive(true);
								c.SetActive(true);
								PauseMenu.SetActive(false);
							}
							if(btnType == 2){
								AppController.Reset();
								// Set after Reset, so the level is 1 whatever Reset leaves.
								AppController.LvlReached = 1;
								AppController.chartBoostMainMenu = true;
								Application.LoadLevel (1);
							}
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
