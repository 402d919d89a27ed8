/*
 * Enables this object's Animator half a second after Start.
 */
using UnityEngine;

public class SetupMyPlayerValues : MonoBehaviour {
	
	void Start () {
		Invoke("Updater",0.5f);
	}

	void Updater(){
		GetComponent<Animator>().enabled = true;
	}

}
