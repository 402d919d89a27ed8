/*
 * On start, rotates this object with iTween using the inspector's angles, ease, loop type, delay
 * and duration. It then destroys the first objects tagged Owner and Owner1, if they exist.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour
{
	public float x;
	public float y;
	public float z;
	public float Delay;
	public float TimeCompletion;
	public string EaseType;
	public string loopType;

	void Start () {
		iTween.RotateTo(gameObject, iTween.Hash("x", x, "y", y, "z", z, "easeType", EaseType, "loopType", loopType, "delay", Delay, "time", TimeCompletion));
		if (GameObject.FindGameObjectWithTag("Owner") != null)
		{
			Destroy (GameObject.FindGameObjectWithTag("Owner"));
		}
		if (GameObject.FindGameObjectWithTag("Owner1") != null)
		{
			Destroy (GameObject.FindGameObjectWithTag("Owner1"));
		}
	}
}
