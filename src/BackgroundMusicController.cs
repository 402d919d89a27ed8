using UnityEngine;

/// <summary>
/// The menus' music, on the AudioSource of its object; one instance is kept across scenes.
/// </summary>
public class BackgroundMusicController : MonoBehaviour {

	private static BackgroundMusicController mInstance = null;

	public static BackgroundMusicController instance
	{
		get
		{
			return mInstance;
		}
	}

	public void Awake ()
	{
		if(mInstance == null)
		{
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	void Start ()
	{
		if (ControllerScript.isSoundOn()) {
			GetComponent<AudioSource>().Play();
		}
	}

	public void stop ()
	{
		GetComponent<AudioSource>().Stop();
	}
}
