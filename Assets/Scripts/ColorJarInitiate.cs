/*
 * Runs one jar in the colored-jar phase. The first GreyFirst call hides ColorJars[0]. Every later
 * call goes to ColorDisableJar, which hides the ColorJars entry picked by a fresh random number.
 * Before hiding, either path can first show and animate a jar through ColorAnimStart when
 * AppController.JarNum is 1. CheckDestroy pairs with ballpass through the static ballpass.check
 * flag. Counters live in static AppController fields shared with the other jar scripts, and the
 * static anim field holds whichever Animator any instance touched last.
 */
using UnityEngine;
using System;

[Serializable]
public class ColorJarInitiate : MonoBehaviour {
	
	public GameObject[] Jars;
	public GameObject[] ColorJars;
	public GameObject Grey;
	
	public Sprite changeSprite;
	/// <summary>
	/// Cached in Awake because Start reads its sprite and every hide step writes the default back.
	/// </summary>
	private SpriteRenderer spriteChange;
	
	private Sprite defaultSprite;
	
	
	[NonSerialized]
	public static Animator anim;
	
	private int RandomNum;
	
	/// <summary>
	/// True until GreyFirst has run once; after that, every call is routed to ColorDisableJar.
	/// </summary>
	private bool first = true;
	
	public virtual void Awake(){
		spriteChange = (SpriteRenderer) GetComponent(typeof(SpriteRenderer));
	}
	public virtual void Start () {
		defaultSprite = spriteChange.sprite;
	}
	public virtual void GreyFirst(){
			// Int Random.Range excludes its upper bound, so RandomNum is 1 to 4. It is rolled
			// again on each call, before ColorAnimStart or ColorDisableJar reads it.
			RandomNum = UnityEngine.Random.Range(1, 5);
	if(first){
			if(AppController.JarNum==1)
				ColorAnimStart();
				
			ColorJars[0].SetActive(false);
			anim = (Animator) ColorJars[0].GetComponent(typeof(Animator));
			anim.speed = 0;
			spriteChange.sprite = defaultSprite;
			AppController.NumOfJars = 1;
			if(AppController.JarsRemain == 1){
				AppController.JarNum++;
			}
			first = false;

	}
	else if (!first){
		ColorDisableJar();
	}
	}
	
	
	public virtual void CheckDestroy() {
			// ballpass sets check when a ball enters. False means no ball arrived since the last
			// check, so this jar takes changeSprite and JarsRemain drops by one. True is consumed
			// and reset so the next check starts clean.
			if(ballpass.check == false){
			spriteChange.sprite = changeSprite;
			AppController.JarsRemain--;
			Debug.Log(AppController.JarsRemain);
			}
			else if (ballpass.check == true){
				ballpass.check = false;
			}
	}
	
	public virtual void ColorDisableJar(){
		
		// RandomNum 2, 3 and 4 select ColorJars[1], [2] and [3]; any other value, including 1,
		// falls to the last branch and ColorJars[0]. Only the value 2 adds to NumOfJars; the other
		// branches set it back to 1.
		if(RandomNum == 2){
			if(AppController.JarNum==1)
				ColorAnimStart();
			
			ColorJars[1].SetActive(false);
			anim = (Animator) ColorJars[1].GetComponent(typeof(Animator));
			anim.speed = 0;
			spriteChange.sprite = defaultSprite;
			AppController.NumOfJars++;
				if(AppController.JarsRemain == 1){
				AppController.JarNum++;
			}
		}
		else if (RandomNum == 3){
			if(AppController.JarNum==1)
				ColorAnimStart();
				
			ColorJars[2].SetActive(false);
			anim = (Animator) ColorJars[2].GetComponent(typeof(Animator));
			anim.speed = 0;
			spriteChange.sprite = defaultSprite;
			AppController.NumOfJars = 1;
				if(AppController.JarsRemain == 1){
				AppController.JarNum++;
			}
		}
		else if (RandomNum == 4){
			if(AppController.JarNum==1)
				ColorAnimStart();
				
			ColorJars[3].SetActive(false);
			anim = (Animator) ColorJars[3].GetComponent(typeof(Animator));
			anim.speed = 0;
			spriteChange.sprite = defaultSprite;
			AppController.NumOfJars = 1;
				if(AppController.JarsRemain == 1){
				AppController.JarNum++;
			}
		}
		else if (RandomNum == 5){
			if(AppController.JarNum==1)
				ColorAnimStart();
				
			ColorJars[4].SetActive(false);
			anim = (Animator) ColorJars[4].GetComponent(typeof(Animator));
			anim.speed = 0;
			spriteChange.sprite = defaultSprite;
			AppController.NumOfJars = 1;
				if(AppController.JarsRemain == 1){
				AppController.JarNum++;
			}
		}
		else {
			if(AppController.JarNum==1)
				ColorAnimStart();
				
			ColorJars[0].SetActive(false);
			anim = (Animator) ColorJars[0].GetComponent(typeof(Animator));
			anim.speed = 0;
			spriteChange.sprite = defaultSprite;
			AppController.NumOfJars = 1;
				if(AppController.JarsRemain == 1){
				AppController.JarNum++;
			}
		}
	}
	
	public virtual void ColorAnimStart(){
		// Uses the same RandomNum-to-index mapping as ColorDisableJar, but sets Animator speed to
		// 1 instead of 0.
		if(RandomNum == 2){
			ColorJars[1].SetActive(true);
			anim = (Animator) ColorJars[1].GetComponent(typeof(Animator));
			anim.speed = 1;
		}
		else if (RandomNum == 3){
			ColorJars[2].SetActive(true);
			anim = (Animator) ColorJars[2].GetComponent(typeof(Animator));
			anim.speed = 1;
		}
		else if (RandomNum == 4){
			ColorJars[3].SetActive(true);
			anim = (Animator) ColorJars[3].GetComponent(typeof(Animator));
			anim.speed = 1;
		}
		else if (RandomNum == 5){
			ColorJars[4].SetActive(true);
			anim = (Animator) ColorJars[4].GetComponent(typeof(Animator));
			anim.speed = 1;
		}
		else{
			ColorJars[0].SetActive(true);
			anim = (Animator) ColorJars[0].GetComponent(typeof(Animator));
			anim.speed = 1;	
		}
	}
	// Update is called once per frame
	public virtual void Update () {
		// Checked every frame, so while JarsRemain stays 0, JarNum drops by one per frame.
		if(AppController.JarsRemain == 0){
			AppController.JarNum--;
			Debug.Log("GameOver from jars");
		}
	}
}
