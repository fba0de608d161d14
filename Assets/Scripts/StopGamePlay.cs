using UnityEngine;
[System.Serializable]
	/// <summary>
	/// Stop the audio of gamePlay backgound while it is destroyed 
	/// </summary>
public class StopGamePlay : MonoBehaviour {
	
	/// <summary>
	/// Initializes a new instance of the <see cref="StopGamePlay"/> class.
	/// </summary>
	public StopGamePlay ()
	{

	}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	public void Awake ()
	{
		GameObject go = GameObject.Find("GamePlayM");
		if(go) {
			// Reset before destroying, so the next GamePlaySound Awake starts music again. The
			// flag is static and outlives the destroyed object.
			GamePlaySound.AudioBegin = false;
			Destroy(go);
		}	
	}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public void Start ()
	{
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update ()
	{
	}
}
