/*
 * Shows the open gate while the first touch is held and the closed gate when it ends, and counts
 * balls leaving this trigger. Balls that ballpass named "JarBall" are renamed back to "ball" and
 * cost nothing. Any other exit lowers AppController.BallsLeft, and at zero the round ends: the
 * score is shown and the play objects are hidden.
 */
using UnityEngine;
using System;

[Serializable]
public class Gatetouch : MonoBehaviour {

	private bool detected = false;
	private bool insideTableItem;
	private Vector3 initialPosition;
	private Vector2 offset;
	
	private SpriteRenderer GateClosedSpriteRenderer;
	private SpriteRenderer GateOpenSpriteRenderer;
	private SpriteRenderer BGSpriteRenderer;	
	private SpriteRenderer BallsSpriteRenderer;
	
	public GameObject GateClosed;
	public GameObject GateOpen;
	public GameObject Bg;
	public GameObject Balls;
	public GameObject TryAgain;
	public GameObject[] Objects;
	
	[NonSerialized]
	public static int score;
	
	public GUIText Score;
	public GameObject PauseBtn;
	public GameObject PauseBtn2;
	
	public GameObject PostScoreObj;
	
	public virtual void Awake()
	{
		if(AppController.isSound)
		audio.Play();
		
		GateOpenSpriteRenderer = (SpriteRenderer) GateOpen.GetComponent(typeof(SpriteRenderer));
		GateClosedSpriteRenderer = (SpriteRenderer) GateClosed.GetComponent(typeof(SpriteRenderer));
		
		BGSpriteRenderer = (SpriteRenderer) Bg.GetComponent(typeof(SpriteRenderer));	
		BallsSpriteRenderer = (SpriteRenderer) Balls.GetComponent(typeof(SpriteRenderer));
		
		
	}
	public virtual void Start () {
		
		// This script serves the purpose of touch input
		// Store the initial position of the object in INITIAL POSITION
		
		initialPosition = gameObject.transform.position;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// if touch count increases form 0 to 1
		
		
		if(Input.touchCount > 0) 
		{	
			// Any touch on the screen counts; its position is not tested, only the phase of touch
			// index 0.
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				GateClosed.SetActive(false);
				GateOpen.SetActive(true);
					
				detected = true;
			}
			if(Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)	
			{
				// detected keeps the close step from running on an end or cancel whose Began was
				// not seen here.
				if(detected)
			{
				GateClosed.SetActive(true);
				GateOpen.SetActive(false);
					detected = false;
			}}
		}
	}

	public virtual void OnTriggerExit2D (Collider2D col) {
		// Counted for every exit, jar balls included; JarInitiate and ballpass switch rules once
		// this reaches 100.
		AppController.BallsPassed++;
		if(col.gameObject.name == "JarBall")
			col.gameObject.name = "ball";
			
		else
		{
	AppController.BallsLeft--;
	
	if(AppController.BallsLeft == 0)
	{
		AppController.CalculateScore(); 
		
		// The total is copied to the label before AppController.Reset is called.
		Score.text = AppController.TotalScore.ToString();
		PostScoreObj.SetActive(true);
		
		this.PauseBtn.SetActive(false);
		PauseBtn2.SetActive(false);
		AppController.Reset();
		// Objects needs at least five entries. Disabling this collider afterwards stops further
		// exits from being counted.
		for(int i = 0; i < 5; i++)
		Objects[i].SetActive(false);
		collider2D.enabled=false;
		this.TryAgain.SetActive(true);
	}
		}
	}
}
