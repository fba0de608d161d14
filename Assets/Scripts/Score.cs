/*
 * A score label that also drives level-ups: type 1 shows GameScore, type 2 shows BallsLeft, and
 * every instance checks the level thresholds each frame.
 */
using UnityEngine;
using System;

[Serializable]
public class Score : MonoBehaviour {
	public int type;
	public GameObject AdMobInter;
	
	public virtual void Start () {
		// The font size is rescaled once, through AppController.getMWidth.
		guiText.fontSize = (int) AppController.getMWidth (guiText.fontSize);
	}
	
	public virtual void Update () {
		if(type==1)
			guiText.text = AppController.GameScore.ToString();
		if (type == 2)
			guiText.text = AppController.BallsLeft.ToString();
		
		// The thresholds are 1000, 5000, 10000 and 20000 for levels 1 to 4. For example, GameScore
		// 1003 at level 1 zeroes the score, sets LvlReached to 2, resets and loads scene 4. At
		// level 4 the score is kept and scene 7 loads.
		if(AppController.GameScore >= 1000 && AppController.LvlReached == 1){
			AppController.GameScore = 0;
			AppController.LvlReached++;
			AppController.Reset();
			if(AppController.LvlReached == 2)
				Application.LoadLevel(4);
		}
		else if(AppController.GameScore >= 5000 && AppController.LvlReached == 2){
			AppController.GameScore = 0;
			AppController.LvlReached++;
			AppController.Reset();
			if(AppController.LvlReached == 3)
				Application.LoadLevel(5);
		}
		else if(AppController.GameScore >= 10000 && AppController.LvlReached == 3){
			AppController.GameScore = 0;
			AppController.LvlReached++;
			AppController.Reset();
			if(AppController.LvlReached == 4)
				Application.LoadLevel(6);
		}
		else if(AppController.GameScore >= 20000 && AppController.LvlReached == 4){
			AppController.LvlReached = 4;
			if(AppController.LvlReached == 4)
				Application.LoadLevel(7);
		}
	}
}
