/*
 * A menu button driven by single-touch input. A new touch on this object's collider either loads
 * scene lvlNumber (btnType 0) or toggles game sound (btnType 1).
 */
using UnityEngine;
using System;

[Serializable]
public class MainMenuBtn : MonoBehaviour {
	
	private bool detected = false;
	public int lvlNumber;
	public int btnType;
	public GameObject changeSprite;
	private SpriteRenderer spriteChange;
	private bool soundOn = true;
	public GameObject StopGameSound;
	
	public virtual void Awake(){
		spriteChange = (SpriteRenderer) GetComponent(typeof(SpriteRenderer));
	}
	
	public virtual void Start () {	
	}
	
	public virtual void Update () {
		
	if(Input.touchCount == 1) {
			// Convert Touch position to World Point
			Vector3 TouchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			
			// Shortcut alternative to Vector 3 CurPos
			Vector2 CurPos = new Vector2(TouchPos.x, TouchPos.y);
				
				if(Input.GetTouch(0).phase == TouchPhase.Began && !detected){
					
					
						// OverlapPoint returns one collider at the touch point, and the button
						// reacts only if that collider is this one.
						if(collider2D == Physics2D.OverlapPoint(CurPos))
						{
							if(btnType == 0)
							Application.LoadLevel(lvlNumber);
							
							else if(btnType == 1){
								// soundOn belongs to each instance and starts true, so the first
								// tap turns sound off, shows the changeSprite overlay and clears
								// AppController.isSound.
								if(soundOn == true){
									changeSprite.SetActive (true);
									soundOn = false;
									MainMenuSound.StopSound();
									AppController.isSound = false;
								}
								else{
									changeSprite.SetActive(false);
									soundOn = true;
									MainMenuSound.PlaySound();
									AppController.isSound = true;
								}
							}
							
							// detected blocks repeats until the touch ends or is cancelled.
							detected = true;						
						}
		}	
			
				if(Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)	
				{
					if(detected)
						detected = false;
				}
		}
		
}}
