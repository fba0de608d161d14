/*
 * Scores each ball entering this trigger and spawns more balls. It raises the static check flag
 * that the jar CheckDestroy methods read. It then applies one scoring rule or the other depending
 * on whether AppController.BallsPassed has reached 100. Finally it names the ball "JarBall" so
 * Gatetouch does not count it against BallsLeft.
 */
using UnityEngine;
using System;

[Serializable]
public class ballpass : MonoBehaviour {

	[NonSerialized]
	public static int score;
	
	public GameObject[] prefab;
	
	public GameObject TryAgain;
	public GameObject[] Objects;
	
	[NonSerialized]
	public static bool check = false;
	
	
	public virtual void OnTriggerEnter2D(Collider2D col){
			
		check = true;
		
		
		AppController.BallThroughJar++;
		
		col.audio.Play();
		
		if(AppController.BallsPassed >= 100){
			if(AppController.LvlReached == 1)
			GameScoreLvl1();
			else if (AppController.LvlReached == 2)
			GameScoreLvl2();
			else if (AppController.LvlReached == 3)
			GameScoreLvl3();
			else if (AppController.LvlReached == 4)
			GameScoreLvl4();
		// Float Random.Range includes both ends, so 0.5 of the 1.1 width, about 45%, goes to the
		// yellow branch.
		float SecondBonus = UnityEngine.Random.Range(1.0f, 2.1f);
		
		if(SecondBonus <= 1.5f){
		// The first hit for a color only activates its prefab object; later hits spawn copies of
		// it.
		if(AppController.YellowEnable == false){
			prefab[1].SetActive(true);
			AppController.YellowEnable = true;
			
		}
		else if (AppController.YellowEnable == true){
		
			instantiate.CreateBalls(AppController.BallThroughJar, prefab[1]);
			
		}
		}
		else {
		if(AppController.BlueEnable == false){
			prefab[2].SetActive(true);
			AppController.BlueEnable = true;
			
		}
		else if (AppController.BlueEnable == true){
			instantiate.CreateBalls(AppController.BallThroughJar, prefab[2]);
			
		}
		}
	}
	else{
				// BallThroughJar is raised once and zeroed at the end, so starting from 0 it is 1
				// here and one ball spawns.
				instantiate.CreateBalls(AppController.BallThroughJar, prefab[0]);
			
			if(AppController.LvlReached == 1)
			AppController.GameScore +=5;
			else if (AppController.LvlReached == 2)
			AppController.GameScore +=8;
			else if (AppController.LvlReached == 3)
			AppController.GameScore +=12;
			else if (AppController.LvlReached == 4)
			AppController.GameScore +=15;
		}
		col.gameObject.name = "JarBall";
		AppController.BallThroughJar=0;
	}
	
	/// <summary>
	/// Points per level are 10, 16, 20 and 30, or 5, 8, 12 and 15 while AppController.Grey is set.
	/// </summary>
	public virtual void GameScoreLvl1(){
		if(AppController.Grey)
		AppController.GameScore += 5;
		else
		AppController.GameScore += 10;
	}
	public virtual void GameScoreLvl2(){
		if(AppController.Grey)
		AppController.GameScore += 8;
		else
		AppController.GameScore += 16;
	}
	public virtual void GameScoreLvl3(){
		if(AppController.Grey)
		AppController.GameScore += 12;
		else
		AppController.GameScore += 20;
	}
	public virtual void GameScoreLvl4(){
		if(AppController.Grey)
		AppController.GameScore += 15;
		else
		AppController.GameScore += 30;
	}
	
}
