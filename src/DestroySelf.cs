using UnityEngine;

/// <summary>
/// Removes its object on the first frame, so whatever it is attached to never stays in the scene.
/// </summary>
public class DestroySelf : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
