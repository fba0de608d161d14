/*
 * Static state shared by the game's scripts across scenes: scores, ball and jar counts, the level
 * reached, colour and sound flags.
 */
using UnityEngine;
using System;

public partial class AppController : MonoBehaviour
{
	public static int GameScore, TotalScore, BallsInGame, BallsPassed, BallsLeft, ColorJarNum, BallThroughJar, NumOfJars, JarsRemain, JarNum, LvlReached;
	public static bool BallsChange, YellowEnable, BlueEnable, ReCreateJars, Red, Yellow, Blue, Grey, Green, isSound, isMusic, chartBoostMainMenu;
}
