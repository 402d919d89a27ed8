using UnityEngine;

public class BallMachineMovement : MonoBehaviour {

	public GameObject ballMachine;
	public float rand = 0f;

	// Use this for initialization
	void Start () {
		// Each instance gets its own height, between 0.2 and 1.9.
		rand=Random.Range(0.2f,1.9f);
		iTween.MoveTo(ballMachine.gameObject, iTween.Hash("y", rand, "time", 0.4f, "easeType", "linear", "looptype", iTween.LoopType.loop)); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
