using UnityEngine;
/// <summary>
/// This component has no fields, and its Start and Update do nothing.
/// </summary>
[System.Serializable]
public class SoundPoolInit : MonoBehaviour {
	
	/// <summary>
	/// Initializes a new instance of the <see cref="SoundPoolInit"/> class.
	/// </summary>
	public SoundPoolInit ()
	{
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
