using UnityEngine;
[System.Serializable]
	/// <summary>
	/// Controls the MainMenubackground music
	/// </summary>
public class MainMenuSound : MonoBehaviour {
	
	public AudioClip SoundClip;
		/// <summary>
		/// StopSound and PlaySound use this shared source, so an Awake must have assigned it first.
		/// The latest Awake replaces it.
		/// </summary>
		[System.NonSerialized]
	public static AudioSource SoundSource;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="MainMenuSound"/> class.
	/// </summary>
	public MainMenuSound ()
	{
	}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	public void Awake ()
	{

		// Both flags are forced on at every menu load, overriding earlier values, so the isMusic
		// check below always passes.
		AppController.isMusic = true;
		AppController.isSound = true;
		SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		SoundSource.loop = true;
		SoundSource.clip = SoundClip;
			if(AppController.isMusic)
				SoundSource.Play();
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
	
	/// <summary>
	/// Stops the sound.
	/// </summary>
	public static void StopSound()
	{
		SoundSource.Stop();
	}
	
	/// <summary>
	/// Plaies the sound.
	/// </summary>
	public static void PlaySound()
	{
		SoundSource.Play();
	}
}
