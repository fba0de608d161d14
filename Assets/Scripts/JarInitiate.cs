/*
 * Runs the main jar cycle. Grey jars alternate while fewer than 100 balls have passed, then a
 * fixed color sequence takes over. Jarinitiate shows the next jar. DisableJar or a Disable color
 * method hides it and, when AppController.JarNum is 1, starts the next one through AnimStart or
 * ColorAnimStart. State lives in static AppController fields shared with the other jar scripts:
 * NumOfJars, ColorJarNum, the color flags, JarsRemain and BallsPassed. Update ends the round once
 * JarsRemain reaches 0.
 */
using UnityEngine;
using Boo;
using System;

[Serializable]
public class JarInitiate : MonoBehaviour { 
	
	public GameObject[] GreyJars;
	public GameObject Grey;
	
	public Sprite changeSprite;
	private SpriteRenderer spriteChange;
	
	private Sprite defaultSprite;
	
	/// <summary>
	/// Reassigned by every show or hide call, so it only holds the Animator touched last.
	/// </summary>
	private Animator anim;
	
	public GameObject[] ColorJars;
	
	private bool first = true;
	
	private int RandomNum;
	
	public GameObject TryAgain;
	public GameObject[] Objects;
	
	public GUIText Score;
	public GameObject PauseBtn;
	public GameObject PauseBtn2;
	
	public GameObject PostScoreObj;
	
	public GameObject bg;
	
	public virtual void Awake(){
		spriteChange = (SpriteRenderer) GetComponent(typeof(SpriteRenderer));
		
	}
	public virtual void Start () {
		defaultSprite = spriteChange.sprite;
	}
	
	public virtual void Jarinitiate(){
		// Grey jars are used only while JarsRemain is not 1 and fewer than 100 balls have passed;
		// otherwise the color sequence supplies the next jar.
		if(AppController.JarsRemain != 1 && AppController.BallsPassed < 100)
		{
			// NumOfJars 1 shows GreyJars[1] and 2 shows GreyJars[0]. DisableJar hides the other
			// index and flips the value. For example, with 1 it hides GreyJars[0] and sets 2, so
			// the next call here shows GreyJars[0].
			if(AppController.NumOfJars == 1){
				GreyJars[1].SetActive(true);
				anim = (Animator) GreyJars[1].GetComponent(typeof(Animator));
				anim.speed = 1;
			}
			else if (AppController.NumOfJars == 2){
				GreyJars[0].SetActive(true);
				anim = (Animator) GreyJars[0].GetComponent(typeof(Animator));
				anim.speed = 1;
			}
		}
		
		else
		{	
			this.ColorJarInitiate();	
		}
		
	}
	
	public virtual void CheckDestroy() {
			// ballpass sets check when a ball enters. If none did, the sprite changes, a sound
			// plays and JarsRemain drops by one; otherwise the flag is only reset for the next
			// check.
			if(ballpass.check == false){
			spriteChange.sprite = changeSprite;
			AppController.JarsRemain--;
			audio.Play();
			Debug.Log(AppController.JarsRemain);
			}
			else if (ballpass.check == true){
				ballpass.check = false;
			}
	}
	
	public virtual void DisableJar(){
		
		if(AppController.NumOfJars == 1)
		{
			if(AppController.JarNum==1)
			AnimStart();

			GreyJars[0].SetActive(false);
			anim = (Animator) GreyJars[0].GetComponent(typeof(Animator));
			anim.speed = 0;
			spriteChange.sprite = defaultSprite;
			AppController.NumOfJars = 2;
			if(AppController.JarsRemain == 1){
				AppController.JarNum = 1;
			}
		}
		else if (AppController.NumOfJars == 2){
			if(AppController.JarNum==1)
			AnimStart();
			
			GreyJars[1].SetActive(false);
			anim = (Animator) GreyJars[1].GetComponent(typeof(Animator));
			anim.speed = 0;
			spriteChange.sprite = defaultSprite;
			AppController.NumOfJars = 1;
				if(AppController.JarsRemain == 1){
				AppController.JarNum = 1;
			}
		}
		
			// Runs after both branches, so when Grey is active in the hierarchy, AnimStart can be
			// called a second time in the same call.
			if(Grey.activeInHierarchy)
			AnimStart();
	}
	
	public virtual void AnimStart(){
		// At 100 or more passed balls, the Grey overlay is stopped and hidden, and the color
		// sequence starts instead.
		if(AppController.BallsPassed >= 100)
		{
			anim = (Animator) Grey.GetComponent(typeof(Animator));
			anim.speed = 0;
			Grey.SetActive(false);
			ColorAnimStart();
		}
		
		else{
		Grey.SetActive(true);
		anim = (Animator) Grey.GetComponent(typeof(Animator));
		anim.speed = 1;
		}
	}
	
	public virtual void Update () {
		// Runs on every frame that JarsRemain is 0. ColorJars, GreyJars and Objects each need at
		// least five entries.
		if(AppController.JarsRemain == 0)
		{
			AppController.CalculateScore();
			Score.text = AppController.TotalScore.ToString();
			
			this.PauseBtn.SetActive(false);
			PauseBtn2.SetActive(false);
			
			AppController.BallsLeft = 100;
			
			for(int i = 0; i <= 4; i++){
				ColorJars[i].SetActive(false);
				GreyJars[i].SetActive(false);
			}
			Grey.SetActive(false);
			PostScoreObj.SetActive(true);
			
			
			// Reset is called only after TotalScore has been written to the label.
			AppController.Reset();
			for(int i = 0; i < 5; i++)
			Objects[i].SetActive(false);
			bg.collider2D.enabled=false;
			this.TryAgain.SetActive(true);
			
		}
	}
	public virtual void ColorJarInitiate(){
		
		// The sequence runs red, blue, yellow, green, grey as ColorJarNum goes 0 to 4. A step runs
		// only when its color flag is false; if the flag is true, nothing changes and ColorJarNum
		// stays, so the next call retries the same color.
		if (AppController.JarsRemain != 1)
		{
			if(AppController.ColorJarNum == 0){
				if(AppController.Red == false){
					AppController.Red = true;
					AppController.ColorJarNum = 1;
					Red();
					}
			}
			else if(AppController.ColorJarNum == 1){
				if(AppController.Blue == false){
					AppController.Blue = true;
					AppController.ColorJarNum = 2;
					Blue();
				}
			}
			else if (AppController.ColorJarNum == 2){
				if(AppController.Yellow == false){
					AppController.Yellow = true;
					AppController.ColorJarNum = 3;
					Yellow();
				}
			}
			else if (AppController.ColorJarNum == 3){
				if(AppController.Green == false){
					AppController.Green = true;
					AppController.ColorJarNum = 4;
					Green();
				}
			}
			else if (AppController.ColorJarNum == 4 && AppController.Grey == false){
				AppController.Grey = true;
				AppController.ColorJarNum = 0;
				ColorGrey();
			}
		}
	}
	
	/// <summary>
	/// Color indices are grey 0, red 1, blue 2, green 3 and yellow 4, so Yellow and Green do not
	/// follow sequence order.
	/// </summary>
	public virtual void ColorGrey(){
		ColorJars[0].SetActive(true);
		anim = (Animator) ColorJars[0].GetComponent(typeof(Animator));
		anim.speed = 1;
	}
	
	
	public virtual void Red(){
		ColorJars[1].SetActive(true);
		anim = (Animator) ColorJars[1].GetComponent(typeof(Animator));
		anim.speed = 1;
	}
	public virtual void Blue(){
		ColorJars[2].SetActive(true);
		anim = (Animator) ColorJars[2].GetComponent(typeof(Animator));
		anim.speed = 1;
	}
	
	public virtual void Yellow(){
		ColorJars[4].SetActive(true);
		anim = (Animator) ColorJars[4].GetComponent(typeof(Animator));
		anim.speed = 1;	
	}
	
	public virtual void Green(){
		ColorJars[3].SetActive(true);
		anim = (Animator) ColorJars[3].GetComponent(typeof(Animator));
		anim.speed = 1;		
	}
	
	public virtual void DisableGrey(){
		ColorJars[0].SetActive(false);
		anim = (Animator) ColorJars[0].GetComponent(typeof(Animator));
		anim.speed = 1;
		
		AppController.Grey = false;
		
		spriteChange.sprite = defaultSprite;
		
		if(AppController.JarNum == 1)
			ColorAnimStart();

		// With one jar left, JarNum is set to 1, so later hide calls keep starting a new jar.
		if(AppController.JarsRemain == 1){
				AppController.JarNum = 1;
			}
	}
	public virtual void DisableRed(){
		ColorJars[1].SetActive(false);
		anim = (Animator) ColorJars[1].GetComponent(typeof(Animator));
		anim.speed = 0;
		
		// Clearing the flag before ColorAnimStart lets this color be picked again when the
		// sequence comes back to it.
		AppController.Red = false;
		
		spriteChange.sprite = defaultSprite;

		Debug.Log("Jar Number "+AppController.JarNum);
		
		if(AppController.JarNum == 1)
			ColorAnimStart();

		if(AppController.JarsRemain == 1){
				AppController.JarNum = 1;
			}
	}
	public virtual void DisableBlue(){
		ColorJars[2].SetActive(false);
		anim = (Animator) ColorJars[2].GetComponent(typeof(Animator));
		
		anim.speed = 0;
		
		AppController.Blue = false;
		
		spriteChange.sprite = defaultSprite;
		
		if(AppController.JarNum == 1)
			ColorAnimStart();
			
		if(AppController.JarsRemain == 1){
				AppController.JarNum = 1;
			}
	}
	public virtual void DisableGreen(){
		ColorJars[3].SetActive(false);
		anim = (Animator) ColorJars[3].GetComponent(typeof(Animator));
		
		anim.speed = 0;
		
		AppController.Green = false;
		
		spriteChange.sprite = defaultSprite;
		
		if(AppController.JarNum == 1)
			ColorAnimStart();

		if(AppController.JarsRemain == 1){
				AppController.JarNum = 1;
			}
	}
	public virtual void DisableYellow(){
		ColorJars[4].SetActive(false);
		anim = (Animator) ColorJars[4].GetComponent(typeof(Animator));
		
		anim.speed = 0;
		
		AppController.Yellow = false;
		
		spriteChange.sprite = defaultSprite;

		Debug.Log("Jar Number"+ AppController.JarNum);
		if(AppController.JarNum == 1)
			ColorAnimStart();
			
				
		if(AppController.JarsRemain == 1){
				AppController.JarNum = 1;
			}
	}
	
	/// <summary>
	/// Same sequence as ColorJarInitiate but without the JarsRemain guard, so the Disable methods
	/// can advance it even with one jar left.
	/// </summary>
	public virtual void ColorAnimStart(){
		
		Debug.Log("Number" + AppController.ColorJarNum);
		if(AppController.ColorJarNum == 0){
				if(AppController.Red == false){
					AppController.Red = true;
					AppController.ColorJarNum = 1;
					Red();
					}
			}
			else if(AppController.ColorJarNum == 1){
				if(AppController.Blue == false){
					AppController.Blue = true;
					AppController.ColorJarNum = 2;
					Blue();
				}
			}
			else if (AppController.ColorJarNum == 2){
				if(AppController.Yellow == false){
					AppController.Yellow = true;
					AppController.ColorJarNum = 3;
					Yellow();
				}
			}
			else if (AppController.ColorJarNum == 3){
				if(AppController.Green == false){
					AppController.Green = true;
					AppController.ColorJarNum = 4;
					Green();
				}
			}
			else if (AppController.ColorJarNum == 4 && AppController.Grey == false){
				AppController.Grey = true;
				AppController.ColorJarNum = 0;
				ColorGrey();
			}
		
	}
}
