using UnityEngine;

public class Scaletween : MonoBehaviour {
	public float x;
	public float y;
	public float z;
	public float Delay;
	public float TimeCompletion;
	public string EaseType;
	public string loopType;

	// Use this for initialization
	void Start (){
		// easeType and loopType strings must be names iTween recognises.
		iTween.ScaleTo(gameObject, iTween.Hash("x", x, "y", y, "z", z, "easeType", EaseType, "loopType", loopType, "delay", Delay, "time", TimeCompletion));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
