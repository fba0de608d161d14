/*
 * Spawns the starting balls in Start and offers static CreateBalls, which ballpass calls to add
 * balls.
 */
using UnityEngine;
using System;

[Serializable]
public class instantiate : MonoBehaviour {
	
	[NonSerialized]
	private static float spacing = 0.5f;
	
	[NonSerialized]
	private static int i = 1;
	
	[NonSerialized]
	private static int x;
	
	[NonSerialized]
	private static int y;
	
	public GameObject[] prefab;

	[NonSerialized]
	private static GameObject fab;
	
	[NonSerialized]
	private static GameObject instance;



	// Use this for initialization
	public virtual void Start () 
	{
		fab = prefab[0];
		CreateBalls(AppController.BallsInGame,fab);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public static void CreateBalls(int NumberOfBalls, GameObject fab){
		for (int j = 0; j < NumberOfBalls; j++)
		{
			float RangeX = UnityEngine.Random.Range(-2.1f, 2.1f);
			// Positions are scaled by spacing 0.5, so x falls in -1.05 to 1.05. Y is 14 or 15 (the
			// int upper bound is excluded), giving a height of 7 or 7.5.
			int Y = UnityEngine.Random.Range(14, 16);
			Vector3 spawnAt = new Vector3(RangeX, Y, 0) * spacing;
			
			instance = (GameObject)UnityEngine.Object.Instantiate(fab, spawnAt, Quaternion.identity);
			
			// i is static and shared by all calls, so names keep counting up: the first two balls
			// made are ball_1 and ball_2.
			instance.name = "ball_" + i;
			
			i++;
		}

	}
}
