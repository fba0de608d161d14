/*
 * Keeps game-wide state in static fields shared across the game. The static constructor sets
 * first-run defaults, Reset restores per-round counters and flags, CalculateScore adds a level
 * bonus, and four helpers convert sizes between a 720x1280 reference layout and the screen.
 */
using UnityEngine;
using System;


[Serializable()]
public partial class AppController : MonoBehaviour
{
	static AppController(){
		AppController.BallsInGame = 99;
		AppController.BallsLeft = 100;
		AppController.isSound = true;
		AppController.isMusic = true;
		AppController.NumOfJars = 1;
		AppController.JarsRemain = 5;
		AppController.LvlReached = 1;
	}
	/// <summary>
	/// Leaves LvlReached, TotalScore and the sound and music flags as they are, so they survive a
	/// new round.
	/// </summary>
	public static void Reset(){
		AppController.GameScore = 0;
		AppController.BallsInGame = 99;
		AppController.BallsPassed = 0;
		AppController.BallsLeft = 100;
		AppController.ColorJarNum = 0;
		AppController.BallThroughJar = 0;
		AppController.BallsChange = false;
		AppController.YellowEnable = false;
		AppController.BlueEnable = false;
		AppController.ReCreateJars = false;
		AppController.Red = false;
		AppController.Yellow = false;
		AppController.Blue = false;
		AppController.Grey = false;
		AppController.Green = false;
		AppController.NumOfJars = 1;
		AppController.JarsRemain = 5;
		AppController.JarNum = 0;
	}
	/// <summary>
	/// Level 3 with GameScore 500 gives 11100; any other level leaves TotalScore unchanged.
	/// </summary>
	public static void CalculateScore(){
		if(AppController.LvlReached == 1)
			AppController.TotalScore = AppController.GameScore;
		if(AppController.LvlReached == 2)
			AppController.TotalScore = AppController.GameScore + 1000;
		if(AppController.LvlReached == 3)
			AppController.TotalScore = AppController.GameScore + 10600;
		if(AppController.LvlReached == 4)
			AppController.TotalScore = AppController.GameScore + 20600;
	}
	/// <summary>
	/// Maps a reference width to screen pixels: 360 becomes 540 on a 1080-wide screen.
	/// </summary>
	public static float getMWidth( float pWidth){	
		float w = pWidth * 100 / 720;
		return (w / 100) * Screen.width;
	}
	public static float getMHeight( float pHeight){			
		float h = pHeight * 100 / 1280;
		return (h / 100) * Screen.height;	
	}
	/// <summary>
	/// Inverse of getMWidth: 540 on a 1080-wide screen returns 360.
	/// </summary>
	public static float getRWidth( float pWidth){	
		float w = pWidth * 100 / Screen.width;	
		return (w / 100) * 720;
	}
	public static float getRHeight( float pHeight){			
		float h = pHeight * 100 / Screen.height;		
		return (h / 100) * 1280;
	}
}
