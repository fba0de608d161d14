using UnityEngine;
[System.Serializable]
	/// <summary>
	/// Controls the GameplayBackground music
	/// </summary>
public class GamePlaySound : MonoBehaviour {
	
	[System.NonSerialized] public static bool AudioBegin;
	public AudioClip SoundClip;
	private AudioSource SoundSource;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="GamePlaySound"/> class.
	/// </summary>
	public GamePlaySound ()
	{

	}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	public void Awake ()
	{
		// Only an instance created while AudioBegin is false starts playback. Later copies add no
		// AudioSource, so the object kept across loads plays alone until StopGamePlay resets it.
		if(AppController.isSound && !AudioBegin)
		{
			DontDestroyOnLoad(gameObject);
			SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume =0.7f;
			SoundSource.Play();	
			AudioBegin = true;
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
