/*
 * Plays match sound effects through a static instance. The first component becomes that instance
 * and later copies destroy themselves. Start stops the background music and begins the crowd loop.
 * Every play method checks ControllerScript.isSoundOn first, while the stop methods run
 * regardless.
 */
using UnityEngine;

public class SoundEffectManager : MonoBehaviour {

	public	AudioSource crowdSoundBG;
	public	AudioSource crowdCheeringVictory;
	public	AudioSource heartBeatSound;
	
	public	AudioClip	bellSoundClip;
	public	AudioClip []	deathSoundClip;
	private static SoundEffectManager mInstance = null;
	
	public static SoundEffectManager instance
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
		}
		else
		{
			Debug.Log("DESTROY");
			Destroy(this.gameObject);
		}
	}	
	
	// Use this for initialization
	void Start () 
	{
		BackgroundMusicController.instance.stop();
		playCrowdSoundBG();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void playCrowdSoundBG ()
	{	
		if(ControllerScript.isSoundOn ()){
			crowdSoundBG.Play();
		}
	}
	
	public void stopCrowdSoundBG ()
	{	
		crowdSoundBG.Stop();	
	}

	public void playBellSoundClip()
	{
		if(ControllerScript.isSoundOn ()){
			// One-shot clips play on this object's own AudioSource and overlap rather than replace
			// each other.
			GetComponent<AudioSource>().PlayOneShot (bellSoundClip);
		}
	}
	
	public void playCrowdCheeringVictory ()
	{	
		if(ControllerScript.isSoundOn ()){
			crowdCheeringVictory.Play();
		}	
		
	}
	
	public void playHeartBeatSound ()
	{
		if(ControllerScript.isSoundOn ()){
			heartBeatSound.Play();
		}
	}
	
	public void stopHeartBeatSound ()
	{	
		heartBeatSound.Stop();
	}
	
	public	void  playPlayerDeathSound  ()
	{
		if(ControllerScript.isSoundOn ()){
			playCrowdCheeringSound();
			// Integer Random.Range excludes its upper bound, so with three clips the index is 0, 1
			// or 2.
			int randIndex = Random.Range(0,deathSoundClip.Length);
			GetComponent<AudioSource>().PlayOneShot(deathSoundClip[randIndex]);
		}
	}

		private	void  playCrowdCheeringSound  ()
	{	
		if (ControllerScript.isSoundOn ()) {
						crowdCheeringVictory.Play ();
				}
	}
}
